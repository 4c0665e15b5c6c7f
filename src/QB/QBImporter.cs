using System;
using System.IO;

using QBFC10Lib;

namespace QB {
    /// <summary>
    /// The three steps are meant to run in order: read and check syntax, verify references, then
    /// import. Each boolean step returns false to signal that the next step should not run.
    /// </summary>
    public interface QBImporter {
        /// <summary>
        /// Reads a CSV file from a <seealso cref="FileStream"/> into an in-memory representation. 
        /// The correctness of the structure of the file (e.g. correct number of columns) is checked, 
        /// however no verification is made that the values in the columns match what is expected by the
        /// QuickBooks system. If any violations of correct syntax are encountered, execution of the import
        /// is aborted and false is returned. Otherwise if the Import file was read correctly, true is returned.
        /// </summary>
        /// <param name="importStream">a <seealso cref="FileStream"/> to an import CSV file</param>
        /// <returns>true if the Import file was read correctly, false otherwise</returns>
        Boolean ReadStreamValidateSyntax(Stream importStream);

        /// <summary>
        /// Verifies the existance of all elements (e.g. accounts, transaction entities, etc.) for every line item in the input CSV file. 
        /// If violations occured during the reference verification process, execution is aborted and false is returned. 
        /// Otherwise if no violations occured, true is returned.
        /// </summary>
        /// <returns>true if the references were verified successfully, false otherwise</returns>
        Boolean ValidateReferences();

        /// <summary>
        /// Creates and processes add requests in the QuickBooks system based in the values from the CSV import file.
        /// If errors are encountered during the import, they are handled according to this <seealso cref="QBImporter"/>'s
        /// <seealso cref="ENRqOnError"/>.
        /// </summary>
        void ExecuteImport();
    }
}
