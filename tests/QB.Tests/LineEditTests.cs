/*
 * Tests that a line item's values can be edited after reading. Edits such as a new user, or a
 * duration of 2.25 that becomes 02:15:00, are used at validation and import. Setting IsBillable on
 * a line with no job throws QBLineItemException.
 */
using Xunit;

namespace QB.Tests
{
	public class LineEditTests
	{
		private TimesheetRun run = new TimesheetRun();

		[Fact]
		public void AnEditedLineIsValidatedAndImportedWithItsNewValues()
		{
			run.Read("TIMEACT\t12/09/2026\tGlobex\tMary Major\tConsulting\t\t2\t\t\tY\t0");
			run.Line(0).User = "Jane Doe";
			run.Line(0).Duration = "2.25";

			Assert.True(run.Importer.ValidateReferences());
			run.Importer.ExecuteImport();

			Assert.StartsWith("TIMEENTRY\t2026-12-09\tJane Doe\tGlobex\tConsulting\t\t\t02:15:00", Assert.Single(run.NewEntries()));
			Assert.Empty(run.Errors);
		}

		[Fact]
		public void SettingIsBillableOnALineWithNoJobThrows()
		{
			run.Read("TIMEACT\t12/09/2026\t\tJane Doe\tConsulting\t\t2\t\t\tY\t0");

			Assert.Throws<QBLineItemException>(() => run.Line(0).IsBillable = true);
		}
	}
}
