using System;

namespace QB {
    /// <summary>
    /// Receives progress messages and per-line error reports raised during validation.
    /// </summary>
    public delegate void ProgressEventHandler(Object sender, ProgressEventArgs ev);
}
