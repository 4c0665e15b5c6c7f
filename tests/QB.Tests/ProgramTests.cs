/*
 * Runs Program.Main end to end and captures console output and errors in writers. The run field,
 * made before each test, points QB_COMPANY_FILE at a fresh copy of the sample company file, so
 * Main's own importer works on that copy and run.NewEntries shows what it added.
 */
using System;
using System.IO;
using QBTimesheets;
using Xunit;

namespace QB.Tests
{
	public class ProgramTests
	{
		private TimesheetRun run = new TimesheetRun();
		private StringWriter output = new StringWriter();
		private StringWriter errors = new StringWriter();

		/// <summary>
		/// The console writers are restored in finally so that a throwing Main doesn't leave them
		/// redirected.
		/// </summary>
		private int Main(params string[] args)
		{
			TextWriter stdout = Console.Out, stderr = Console.Error;
			Console.SetOut(output);
			Console.SetError(errors);
			try
			{
				return Program.Main(args);
			}
			finally
			{
				Console.SetOut(stdout);
				Console.SetError(stderr);
			}
		}

		private string Timesheet(params string[] lines)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, string.Join("\n", lines) + "\n");
			return path;
		}

		[Fact]
		public void ImportsTheTimesheetItIsGiven()
		{
			string timesheet = Timesheet(TimesheetRun.Header,
				"TIMEACT\t12/07/2026\tAcme:Website\tJane Doe\tDesign\tHourly Regular\t6.5\tProjects\tHomepage layout\tY\t1",
				"TIMEACT\t12/08/2026\tGlobex\tRay Contracting\tConsulting\t\t3\tProjects\tNetwork setup\tN\t1");

			Assert.Equal(0, Main(timesheet));

			Assert.Contains("validation prepared;", output.ToString());
			Assert.EndsWith("Import completed successfully! :-), 2 out of 2 lines were imported." + Environment.NewLine, output.ToString());
			Assert.Equal("", errors.ToString());
			Assert.Equal(2, run.NewEntries().Length);
		}

		[Fact]
		public void StopsWithItsErrorInOneLine()
		{
			string badLine = Timesheet(TimesheetRun.Header, "TIMEACT\t12/07/2026\t\tJane Doe\t\t\t30\t\t\tY\t0");
			Assert.Equal(1, Main(badLine));
			Assert.DoesNotContain("validation", output.ToString());
			// All calls share one error writer, so messages come in call order. No arguments gives
			// the usage line, a missing file gives an IOException, and a header-only file gives a
			// FormatException.
			Assert.Equal(1, Main());
			Assert.Equal(1, Main(Path.Combine(Path.GetTempPath(), "no such timesheet.txt")));
			Assert.Equal(1, Main(Timesheet("!TIMEACT\tDATE")));

			// Each message ends with a newline, so the split ends with an empty string.
			Assert.Collection(errors.ToString().Split(Environment.NewLine),
				e => Assert.StartsWith("error on import line [1]; error detail: invalid value for line item element \"Duration\"", e),
				e => Assert.Equal("usage: QBTimesheets <timesheet file>", e),
				e => Assert.StartsWith("Could not find file", e),
				e => Assert.StartsWith("Illegal header format", e),
				e => Assert.Equal("", e));
			Assert.Empty(run.NewEntries());
		}
	}
}
