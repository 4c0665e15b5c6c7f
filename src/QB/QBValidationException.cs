using System;

namespace QB {
    /// <summary>
    /// The Exception resulting from the inability to verify an Element in the QuickBooks system.
    /// </summary>
    public class QBValidationException : Exception {
        /// <summary>
        /// Creates a <seealso cref="QBValidationException"/> with no message indicating the CSV import file will not be imported into the QuickBooks system.
        /// </summary>
        public QBValidationException()
            : base() {
        }

        /// <summary>
        /// Creates a <seealso cref="QBValidationException"/> with a message indicating the CSV import file will not be imported into the QuickBooks system and the source of the problem.
        /// </summary>
        /// <param name="value">the value from within the CSV import file that could not be validated</param>
        /// <param name="elementName">the Element which the value from the CSV import file could not be validated against</param>
        public QBValidationException(String value, String elementName)
            : base("No match found for \"" + value + "\" in QuickBooks system under \"" + elementName + "\". ") {
        }

        /// <summary>
        /// Creates a <seealso cref="QBValidationException"/> with a message indicating the CSV import file will not be imported into the QuickBooks system.
        /// </summary>
        /// <param name="message">the message describing the problem</param>
        public QBValidationException(String message)
            : base(message) {
        }
    }
}
