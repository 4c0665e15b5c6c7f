using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QB.Timesheets;
using Xunit;

// The stand-in opens the company file that QB_COMPANY_FILE names, and each test points it at a copy
// of its own, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QB.Tests
{
	/// <summary>
	/// A timesheet importer run against a fresh copy of the sample company file, keeping the messages
	/// and the error messages it reports.
	/// </summary>
	public class TimesheetRun
	{
		public const string Header = "!TIMEACT\tDATE\tJOB\tEMP\tITEM\tPITEM\tDURATION\tPROJ\tNOTE\tXFERTOPAYROLL\tBILLINGSTATUS";
		public readonly string CompanyFile = Path.GetTempFileName();
		public readonly List<string> Messages = new List<string>();
		public readonly List<string> Errors = new List<string>();
		public readonly QBTimesheetImporter Importer;

		public TimesheetRun()
		{
			File.Copy("SampleCompany.txt", CompanyFile, true);
			Environment.SetEnvironmentVariable("QB_COMPANY_FILE", CompanyFile);
			Importer = new QBTimesheetImporter("QB.Tests", "QB.Tests", (sender, ev) =>
			{
				if (ev.msgType == ProgressEventArgs.statusMsgType.error)
					Errors.Add(ev.ErrorMessage);
				else
					Messages.Add(ev.Message);
			});
		}

		public bool Read(params string[] lines)
		{
			string text = Header + "\n" + string.Join("\n", lines) + "\n";
			return Importer.ReadStreamValidateSyntax(new MemoryStream(Encoding.UTF8.GetBytes(text)));
		}

		public QBTimesheetLineItem Line(int index)
		{
			return (QBTimesheetLineItem)Importer.Lines[index];
		}

		/// <summary>
		/// The lines that the run added to the company file, after the sample's own.
		/// </summary>
		public string[] NewEntries()
		{
			string[] lines = File.ReadAllLines(CompanyFile);
			return lines[File.ReadAllLines("SampleCompany.txt").Length..];
		}
	}
}
