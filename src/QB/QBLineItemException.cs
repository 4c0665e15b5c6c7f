/*
 * Exception for a malformed line item; the message prefix names the offending element when one is
 * given.
 */
using System;

namespace QB {
    public class QBLineItemException : Exception {
        public QBLineItemException(String message)
            : base("invalid line item: " + message) {
        }

        public QBLineItemException(String elementName, String message)
            : base("invalid value for line item element \"" + elementName + "\"; " + message) {
        }
    }
}
