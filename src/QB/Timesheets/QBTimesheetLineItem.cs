using System;

using QBFC10Lib;

namespace QB.Timesheets {
    /// <summary>
    /// One parsed timesheet entry. Each string setter replaces the stored element with a new one
    /// built from the given text.
    /// </summary>
    public interface QBTimesheetLineItem {
        /// <summary>
        /// The parsed form of Date, used when querying existing entries for the same day.
        /// </summary>
        DateTime DateTime { get; }
        /// <summary>
        /// The date as a string for the entry.
        /// </summary>
        String Date { get; set; }
        /// <summary>
        /// The customer the entry is associated with.
        /// </summary>
        String Job { get; set; }
        /// <summary>
        /// The user that the entry is associated with.
        /// </summary>
        String User { get; set; }
        /// <summary>
        /// The service item that the entry is associated with.
        /// </summary>
        String ServiceItem { get; set; }
        /// <summary>
        /// The payroll item that the entry is associated with.
        /// </summary>
        String PayrollItem { get; set; }
        /// <summary>
        /// The duration of the entry.
        /// </summary>
        String Duration { get; set; }
        /// <summary>
        /// The project that the entry is associated with.
        /// </summary>
        String Project { get; set; }
        /// <summary>
        /// The note of the entry.
        /// </summary>
        String Notes { get; set; }
        /// <summary>
        /// Whether the entry is billable.
        /// </summary>
        Boolean IsBillable { get; set; }
        /// <summary>
        /// The line's position in the import file, used to tag progress and error messages.
        /// </summary>
        int LineNumber { get; }
    }
}
