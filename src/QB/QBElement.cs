using System;

namespace QB {
    /// <summary>
    /// An element in the QuickBooks system; this interface defines the methods
    /// necessary to create an element, add one to the QuickBooks System, be informed
    /// if the add request succeeded, and be informed if there was a validation problem.
    /// Validation problems include bad syntax, encoding issues, or values invalid to the
    /// QuickBooks system.
    /// </summary>
    public interface QBElement {
        /// <summary>
        /// Returns the name of this element in the QuickBooks system, such as Account, Customer, etc.
        /// </summary>
        String QBRefName { get; }

        /// <summary>
        /// Returns the value of this element. This could be numeric instances such as an account number,
        /// charge amount, etc. It could also be a string instance, i.e. account, customer, and vendor names.
        /// </summary>
        /// <returns>the value of this element</returns>
        String ToString();
    }
}
