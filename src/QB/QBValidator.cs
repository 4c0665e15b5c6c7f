/*
 * Validates parsed line items against QuickBooks in three steps: the constructor gathers each
 * line's reference elements, AppendValidationRequests writes one query per distinct reference and
 * then one add-validation request per line into a message set, and CheckValidationResponses reads
 * the responses back in that same order. Callers must pass CheckValidationResponses the response
 * list produced from the message set that AppendValidationRequests filled, because responses are
 * matched purely by position. Failures are collected per line, reported through the progress
 * handler and returned.
 */
using System;
using System.Collections.Generic;
using System.Text;

using QBFC10Lib;

using System.Collections;


namespace QB {
    class QBValidator<T> {
        private ProgressEventHandler progressHandler;
        /// <summary>
        /// Distinct reference elements keyed by GetHashCode; elements with equal hash codes
        /// collapse into the first one seen.
        /// </summary>
        private Hashtable uniqueRefs;
        /// <summary>
        /// Hash codes in the order their requests were appended, so responses can be matched by
        /// index despite Hashtable's unordered enumeration.
        /// </summary>
        private List<int> requestOrder;
        private QBAddableLine<T>[] lineItems;

        public QBValidator(QBAddableLine<T>[] lineItems, ProgressEventHandler handler) {
            this.progressHandler = handler;
            this.uniqueRefs = new Hashtable();
            this.requestOrder = new List<int>();
            this.lineItems = lineItems;
            ReadLineItems();
        }

        private void ReadLineItems() {
            ProgressEventArgs progressArgs = new ProgressEventArgs(0, lineItems.Length);
            foreach (QBAddableLine<T> lineItem in lineItems) {
                progressArgs.Message = "preparing line [" + lineItem.LineNumber + "] for validation";
                progressHandler(this, progressArgs);

                foreach (QBReferenceElement element in lineItem.References) {
                    progressArgs.Message = "preparing line [" + lineItem.LineNumber + "] for validation: processing \"" + element.QBRefName + "\"";
                    progressHandler(this, progressArgs);
                    // Line items that share an equal reference produce only one validation
                    // request.
                    if (!uniqueRefs.Contains(element.GetHashCode())) {
                        uniqueRefs.Add(element.GetHashCode(), element);
                    }
                }
                progressArgs.ProgressCounter++;
            }
        }

        public void AppendValidationRequests(IMsgSetRequest toAddTo) {
            foreach (QBReferenceElement element in uniqueRefs.Values) {
                // Only references that report appending a request take a response slot.
                if (element.AppendReferenceValidationRequest(toAddTo)) {
                    this.requestOrder.Add(element.GetHashCode());
                }
            }

            ProgressEventArgs progressArgs = new ProgressEventArgs(0, lineItems.Length);
            foreach (QBAddableLine<T> lineItem in lineItems) {
                progressArgs.Message = "preparing line [" + lineItem.LineNumber + "] for row validation";
                lineItem.AppendAddValidationRequest(toAddTo);
            }

        }

        public Hashtable CheckValidationResponses(IResponseList responses) {
            Hashtable resultTable = new Hashtable();
            int i;
            // With two recorded references and three lines, responses 0 and 1 map to the
            // references and i leaves the loop at 2, so the lines read responses 2 to 4.
            for (i = 0; i < this.requestOrder.Count; i++) {
                resultTable.Add(this.requestOrder[i], responses.GetAt(i));
            }
            Hashtable violationHash = new Hashtable();

            ProgressEventArgs progressArgs = new ProgressEventArgs(0, lineItems.Length);
            foreach (QBAddableLine<T> lineItem in lineItems) {
                progressArgs.ProgressCounter++;
                try {
                    lineItem.CheckAddValidationResponse(responses.GetAt(i++));
                } catch (QBValidationException exp) {
                    violationHash.Add(lineItem, new StringBuilder(exp.Message));
                    continue; // since the attempt to add the line failed, there is no need to check the lines references
                }

                foreach (QBReferenceElement element in lineItem.References) {
                    progressArgs.Message = "validating line [" + lineItem.LineNumber + "]: processing \"" + element.QBRefName + "\"";
                    this.progressHandler(this, progressArgs);
                    try {
                        // A reference that appended no request has no entry in the table, so the
                        // indexer yields null here.
                        element.CheckReferenceValidationResponse((IResponse)resultTable[element.GetHashCode()], lineItem);
                    } catch (QBValidationException exp) {
                        if (!violationHash.Contains(lineItem)) { violationHash.Add(lineItem, new StringBuilder()); }
                        ((StringBuilder)violationHash[lineItem]).Append(exp.Message);
                    }
                }
            }

            foreach (QBAddableLine<T> currLine in violationHash.Keys) {
                ProgressEventArgs errorArgs = new ProgressEventArgs(currLine.LineNumber,
                    "error(s) on line [" + currLine.LineNumber + "]; error detail: " + ((StringBuilder)violationHash[currLine]).ToString());
                progressHandler(this, errorArgs);
            }
            
            // Maps each failing line to its accumulated messages; the table is empty when every
            // line passed.
            return violationHash;
        }
    }
}
