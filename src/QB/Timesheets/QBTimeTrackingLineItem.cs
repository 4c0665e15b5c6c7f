using System;
using System.Collections;
using QBFC10Lib;

#if DEBUG
using System.Diagnostics;
#endif


namespace QB.Timesheets {
    class QBTimeTrackingLineItem : QBAddableLine<ITimeTrackingAdd>, QBTimesheetLineItem {
        private QBReferenceElement[] references;
        private QBAddableElement<ITimeTrackingAdd>[] addables;
        private Hashtable qbElements;

        private QBDate date;
        private QBCustomerJob job;
        private QBUser user;
        private QBServiceItem serviceItem;
        private QBPayrollItem payrollItem;
        private QBDuration duration;
        private QBProject project;
        private QBNotes notes;
        private QBBillingStatus billingStatus;

        public override QBReferenceElement[] References {
            get { return (QBReferenceElement[])references.Clone(); }
        }

        public override QBAddableElement<ITimeTrackingAdd>[] Addables {
            get { return (QBAddableElement<ITimeTrackingAdd>[])addables.Clone(); }
        }

        public override Hashtable QBElements {
            get { return new Hashtable(qbElements); }
        }

        public DateTime DateTime {
            get { return this.date.Date; }
        }

        public String Date {
            get { return this.date.ToString(); }
            set { this.date = new QBDate(value); addAddable(this.date, 0, QBDate.NAME); }
        }
        public String Job {
            get { return this.job.ToString(); }
            set { this.job = new QBCustomerJob(value); references[0] = this.job; addAddable(this.job, 1, QBCustomerJob.NAME); }
        }
        public String User {
            get { return this.user.ToString(); }
            set { this.user = new QBUser(value); references[1] = this.user; addAddable(this.user, 2, QBUser.NAME); }
        }
        public String ServiceItem {
            get { return this.serviceItem.ToString(); }
            set { this.serviceItem = new QBServiceItem(this, value); references[2] = this.serviceItem; addAddable(this.serviceItem, 3, QBServiceItem.NAME); }
        }
        public String PayrollItem {
            get { return this.payrollItem.ToString(); }
            set { this.payrollItem = new QBPayrollItem(value); references[3] = this.payrollItem; addAddable(this.payrollItem, 4, QBPayrollItem.NAME); }
        }
        public String Duration {
            get { return this.duration.ToString(); }
            set { this.duration = new QBDuration(value); addAddable(this.duration, 5, QBDuration.NAME); }
        }
        public String Project {
            get { return this.project.ToString(); }
            set { this.project = new QBProject(value); references[4] = this.project; addAddable(this.project, 6, QBProject.NAME); }
        }
        public String Notes {
            get { return this.notes.ToString(); }
            set { this.notes = new QBNotes(value); addAddable(this.notes, 7, QBNotes.NAME); }
        }
        public Boolean IsBillable {
            get { return this.billingStatus.ToString().Equals("1"); }
            set { this.billingStatus = new QBBillingStatus((value ? "1" : "0"), this.Job, this.ServiceItem); addAddable(this.billingStatus, 8, QBBillingStatus.NAME); }
        }

        private void addAddable(QBAddableElement <ITimeTrackingAdd > addable, int index, String lookupName) {
            this.addables[index] = addable;
            this.qbElements[lookupName] = addable;
        }

        public QBTimeTrackingLineItem(String line, int lineNumber)
            : base(lineNumber) {
            this.addables = new QBAddableElement<ITimeTrackingAdd>[9];
            this.references = new QBReferenceElement[5];
            this.qbElements = new Hashtable();
            String[] columns = line.Split('\t');

            if (columns.Length != 11) { throw new QBLineItemException("incorrect number of columns; expected: [11], encountered: [" + columns.Length + "]"); }
            for (int ii = 0; ii < columns.Length; ii++) {
                columns[ii] = removeQuotes(columns[ii]);
            }

            CheckTIMEACT(columns[0]);
            this.Date = columns[1];
            this.Job = columns[2];
            this.PayrollItem = columns[5];
            this.User = columns[3];
            this.ServiceItem = columns[4];
            this.Duration = columns[6];
            this.Project = columns[7];
            this.Notes = columns[8];
            CheckXFERTOPAYROLL(columns[9]);
            this.IsBillable = columns[10].Trim().Equals("1");
        }

        private static void CheckTIMEACT(String value) {
            const String expectedValue = "TIMEACT";
            if (value.Equals(String.Empty)) { throw new QBLineItemException(expectedValue, "required column cannot be empty"); }
            if (!value.Equals(expectedValue)) { throw new QBLineItemException(expectedValue, "expected: \"" + expectedValue + "\", encountered: \"" + value + "\""); }
        }

        private static void CheckXFERTOPAYROLL(String value) {
            const String columnName = "XFERTOPAYROLL";
            if (value.Equals(String.Empty)) { throw new QBLineItemException(columnName, "required column cannot be empty"); }
            if (!value.Equals("Y") && !value.Equals("N")) { throw new QBLineItemException(columnName, "expected: \"Y/N\", encountered: \"" + value + "\""); }
        }

        public override void AppendAddValidationRequest(IMsgSetRequest toAddTo) {
            ITimeTrackingQuery timeTrackingQuery = toAddTo.AppendTimeTrackingQueryRq();
            timeTrackingQuery.IncludeRetElementList.Add(QBCustomerJob.QBREFNAME);
            timeTrackingQuery.IncludeRetElementList.Add(QBServiceItem.QBREFNAME);
            timeTrackingQuery.IncludeRetElementList.Add(QBProject.QBREFNAME);
            timeTrackingQuery.IncludeRetElementList.Add(QBPayrollItem.QBREFNAME);
            timeTrackingQuery.ORTimeTrackingTxnQuery.TimeTrackingTxnFilter.TimeTrackingEntityFilter.ORTimeTrackingEntityFilter.FullNameList.Add(this.User);
            timeTrackingQuery.ORTimeTrackingTxnQuery.TimeTrackingTxnFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.FromTxnDate.SetValue(this.DateTime);
            timeTrackingQuery.ORTimeTrackingTxnQuery.TimeTrackingTxnFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.ToTxnDate.SetValue(this.DateTime);
        }

        public override void CheckAddValidationResponse(IResponse response) {
            if (response.StatusCode == 0) {
                ITimeTrackingRetList entry = (ITimeTrackingRetList)response.Detail;
                for (int i = 0; i < entry.Count; i++) {
                    ITimeTrackingRet result = entry.GetAt(i);
                    String job = result.CustomerRef == null ? "" : result.CustomerRef.FullName.GetValue();
                    String serviceItem = result.ItemServiceRef == null ? "" : result.ItemServiceRef.FullName.GetValue();
                    String project = result.ClassRef == null ? "" : result.ClassRef.FullName.GetValue();
                    String payrollItem = result.PayrollItemWageRef == null ? "" : result.PayrollItemWageRef.FullName.GetValue();
                    if (this.Job.Equals(job) && this.ServiceItem.Equals(serviceItem) && this.Project.Equals(project) && this.PayrollItem.Equals(payrollItem)) {
#if DEBUG
                        Debug.WriteLine(this.User + ", " + job + ", " + serviceItem + ", " + project + ", " + payrollItem);
#endif
                        throw new QBValidationException("this line already exists in the QuickBooks system.");
                    }
                }
            }
        }

        protected override ITimeTrackingAdd GetAddRequest(IMsgSetRequest toAddTo) {
            return toAddTo.AppendTimeTrackingAddRq();
        }

        private string removeQuotes(string toCleanUp) {
            // Strips one surrounding quote pair, or only the leading quote if there is no closing
            // one; a value that is just one quote character throws.
            if (toCleanUp.StartsWith("\"")) {
                if (toCleanUp.EndsWith("\""))
                    return toCleanUp.Substring(1, toCleanUp.Length - 2);
                return toCleanUp.Substring(1);
            }
            return toCleanUp;
        }
    }
}
