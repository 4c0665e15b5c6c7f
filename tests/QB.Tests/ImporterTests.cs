/*
 * xUnit tests that take the timesheet importer through reading, validation and import, each on a
 * new TimesheetRun whose company file is a fresh copy of the sample. Tests check the run's
 * captured messages and errors, and they read the lines added to the company file after the
 * sample's own lines to see what was imported.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace QB.Tests
{
	public class ImporterTests
	{
		/// <summary>
		/// Columns follow TimesheetRun.Header. Durations are decimal hours: 6.5 becomes 06:30:00,
		/// 1.51 becomes 01:30:36 (0.51 h is 30.6 min), and 2.3 becomes 02:18:00. PROJ becomes the
		/// class, and a last column of 1 or 0 means billable or not billable.
		/// </summary>
		private static readonly string[] GoodLines = {
			"TIMEACT\t12/07/2026\tAcme:Website\tJane Doe\tDesign\tHourly Regular\t6.5\tProjects\tHomepage layout\tY\t1",
			"TIMEACT\t\"12/07/2026\"\t\t\"Jane Doe\"\t\tHourly Regular\t1.51\tAdmin\t\"Team meeting\"\tY\t0",
			"TIMEACT\t12/08/2026\tGlobex\tRay Contracting\tConsulting\t\t2.3\tProjects\tNetwork setup\tN\t1" };
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own copy of the company
		/// file.
		/// </summary>
		private TimesheetRun run = new TimesheetRun();

		[Fact]
		public void ReadsEveryLineOfAGoodFile()
		{
			Assert.True(run.Read(GoodLines));

			Assert.Equal(3, run.Importer.Lines.Length);
			Assert.Equal("Acme:Website", run.Line(0).Job);
			Assert.True(run.Line(0).IsBillable);
			// Quotes around a column are dropped.
			Assert.Equal("Jane Doe", run.Line(1).User);
			Assert.Equal("Team meeting", run.Line(1).Notes);
			Assert.Equal(new DateTime(2026, 12, 7), run.Line(1).DateTime);
			Assert.Equal(3, run.Line(2).LineNumber);
			Assert.Empty(run.Errors);
		}

		[Fact]
		public void ReportsEachBadLineByNumberAndReadsOn()
		{
			// Every line except the second breaks one rule: a 25-hour duration, X for
			// XFERTOPAYROLL, billing status 1 with no job, one column short, an unparsable date,
			// or no employee.
			Assert.False(run.Read(
				"TIMEACT\t12/09/2026\t\tJane Doe\t\t\t25\t\t\tY\t0",
				GoodLines[0],
				"TIMEACT\t12/09/2026\t\tJane Doe\t\t\t2\t\t\tX\t0",
				"TIMEACT\t12/09/2026\t\tJane Doe\tDesign\t\t2\t\t\tY\t1",
				"TIMEACT\t12/09/2026\t\tJane Doe\t\t\t2\t\tY\t0",
				"TIMEACT\tnot a date\t\tJane Doe\t\t\t2\t\t\tY\t0",
				"TIMEACT\t12/09/2026\t\t\t\t\t2\t\t\tY\t0"));

			Assert.Collection(run.Errors,
				e => Assert.Contains("line [1]; error detail: invalid value for line item element \"Duration\"", e),
				e => Assert.Contains("line [3]; error detail: invalid value for line item element \"XFERTOPAYROLL\"", e),
				e => Assert.Contains("line [4]; error detail: invalid value for line item element \"BillingStatus\"", e),
				e => Assert.Contains("line [5]; error detail: invalid line item: incorrect number of columns", e),
				e => Assert.Contains("line [6]; error detail: invalid value for line item element \"Date\"", e),
				e => Assert.Contains("line [7]; error detail: invalid value for line item element \"Employee/Vendor\"", e));
			// Only the good line is kept, and it keeps its number in the file (2).
			Assert.Equal(2, Assert.Single(run.Importer.Lines).LineNumber);
		}

		[Theory]
		[InlineData("!TIMEACT\tDATE\tJOB\tEMP\tITEM\tPITEM\tDURATION\tPROJ\tNOTE\tXFERTOPAYROLL")]
		[InlineData("!TIMEACT\tDATE\tJOB\tEMPLOYEE\tITEM\tPITEM\tDURATION\tPROJ\tNOTE\tXFERTOPAYROLL\tBILLINGSTATUS")]
		public void RejectsABadHeader(string header)
		{
			Assert.Throws<FormatException>(() => run.Importer.ReadStreamValidateSyntax(
				new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(header + "\n" + GoodLines[0]))));
		}

		[Fact]
		public void ValidatesLinesThatMatchTheCompanyFile()
		{
			run.Read(GoodLines);

			Assert.True(run.Importer.ValidateReferences());
			Assert.Empty(run.Errors);
			// The host's versions read the same where a comma is the decimal separator.
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
			try
			{
				Assert.True(run.Importer.ValidateReferences());
			}
			finally
			{
				// Restoring the culture in finally means a failed assertion can't leave French
				// culture in place for later tests.
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ValidationReportsEachLineThatDoesNotMatchAndImportSkipsIt()
		{
			run.Read(
				"TIMEACT\t12/09/2026\tNobody Inc\tJane Doe\tDesign\tHourly Regular\t2\t\t\tY\t0",
				"TIMEACT\t12/09/2026\t\tRay Contracting\t\tOvertime\t2\t\t\tN\t0",
				"TIMEACT\t12/09/2026\t\tJohn Smith\t\t\t2\t\t\tY\t0",
				"TIMEACT\t11/30/2026\tAcme:Website\tJane Doe\tDesign\tHourly Regular\t1\tProjects\t\tY\t1",
				"TIMEACT\t12/09/2026\t\tMary Major\t\t\t2\t\t\tY\t0",
				GoodLines[0]);

			Assert.False(run.Importer.ValidateReferences());
			Assert.Equal(5, run.Errors.Count);
			Assert.Contains(run.Errors, e => e.StartsWith("error(s) on line [1]") && e.Contains("No match found for \"Nobody Inc\""));
			Assert.Contains(run.Errors, e => e.StartsWith("error(s) on line [2]") && e.Contains("is a vendor, not an employee"));
			Assert.Contains(run.Errors, e => e.StartsWith("error(s) on line [3]") && e.Contains("not configured to use their time data"));
			Assert.Contains(run.Errors, e => e.StartsWith("error(s) on line [4]") && e.Contains("already exists"));
			Assert.Contains(run.Errors, e => e.StartsWith("error(s) on line [5]") && e.Contains("No match found for \"Mary Major\""));

			run.Importer.ExecuteImport();
			Assert.StartsWith("TIMEENTRY\t2026-12-07\tJane Doe\tAcme:Website", Assert.Single(run.NewEntries()));
			Assert.Contains("1 out of 6 lines were imported", run.Messages[^1]);
		}

		[Fact]
		public void ImportsTheLinesIntoTheCompanyFile()
		{
			run.Read(GoodLines);
			run.Importer.ValidateReferences();

			run.Importer.ExecuteImport();

			Assert.Equal(new[] {
				"TIMEENTRY\t2026-12-07\tJane Doe\tAcme:Website\tDesign\tProjects\tHourly Regular\t06:30:00\tHomepage layout\tbsBillable",
				"TIMEENTRY\t2026-12-07\tJane Doe\t\t\tAdmin\tHourly Regular\t01:30:36\tTeam meeting\tbsNotBillable",
				"TIMEENTRY\t2026-12-08\tRay Contracting\tGlobex\tConsulting\tProjects\t\t02:18:00\tNetwork setup\tbsBillable" }, run.NewEntries());
			Assert.Equal("Import completed successfully! :-), 3 out of 3 lines were imported.", run.Messages[^1]);
			Assert.Empty(run.Errors);
		}

		[Fact]
		public void ReportsAnAddThatQuickBooksRefusesOnItsLine()
		{
			run.Read(GoodLines[0], "TIMEACT\t12/09/2026\tGlobex\tJane Doe\tConsulting\t\t2\t\t\tY\t0");
			Assert.True(run.Importer.ValidateReferences());
			// The service item is renamed in the company file between validation and import.
			File.WriteAllText(run.CompanyFile, File.ReadAllText(run.CompanyFile).Replace("\tConsulting", "\tIT Consulting"));

			run.Importer.ExecuteImport();

			Assert.Contains("line [2]", Assert.Single(run.Errors));
			Assert.Contains("SERVICEITEM named \"Consulting\"", run.Errors[0]);
			Assert.Single(run.NewEntries());
			Assert.Contains("1 out of 2 lines were imported", run.Messages[^1]);
		}
	}
}
