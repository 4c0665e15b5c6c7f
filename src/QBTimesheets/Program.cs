/*
 * Command-line entry point that takes exactly one argument, a timesheet path, and drives one
 * importer through three stages: reading with syntax checks, reference validation, and import.
 * Progress messages go to standard output and errors to standard error. It returns 1 for a wrong
 * argument count, a failed syntax check, or an IOException or FormatException while reading;
 * otherwise it returns 0.
 */
using System;
using System.IO;
using QB;
using QB.Timesheets;

namespace QBTimesheets
{
	/// <summary>
	/// Reads, validates and imports the timesheet file given as the one argument.
	/// </summary>
	public static class Program
	{
		public static int Main( string[] args )
		{
			if ( args.Length != 1 )
			{
				Console.Error.WriteLine( "usage: QBTimesheets <timesheet file>" );
				return 1;
			}
			QBTimesheetImporter importer = new QBTimesheetImporter( "QBTimesheets", "QB Timesheets", ( sender, ev ) =>
			{
				if ( ev.msgType == ProgressEventArgs.statusMsgType.error )
					Console.Error.WriteLine( ev.ErrorMessage );
				else if ( !string.IsNullOrEmpty( ev.Message ) )
					Console.WriteLine( ev.Message );
			} );
			try
			{
				using ( FileStream timesheet = File.OpenRead( args[ 0 ] ) )
				{
					if ( !importer.ReadStreamValidateSyntax( timesheet ) )
						return 1;
				}
			}
			catch ( Exception e ) when ( e is IOException || e is FormatException )
			{
				Console.Error.WriteLine( e.Message );
				return 1;
			}
			importer.ValidateReferences();
			importer.ExecuteImport();
			return 0;
		}
	}
}
