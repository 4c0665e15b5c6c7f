using QBFC10Lib;

namespace QB {
    /// <summary>
    /// A special type of element which can be added to an add request to the system. Not all QBElements
    /// are QBAddableElements.
    /// <seealso cref="QBElement"/>
    /// </summary>
    public interface QBAddableElement<T> : QBElement {
        /// <summary>
        /// Adds the value of this element into an add request in the QuickBooks system.
        /// </summary>
        /// <param name="toAddTo">the add request to add to</param>
        void AppendValueToAddRequest(T toAddTo);
    }
}
