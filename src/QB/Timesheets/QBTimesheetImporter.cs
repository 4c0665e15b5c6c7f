/*
 * A public wrapper that exposes the internal time-tracking importer through QBImporter and
 * forwards each call to it unchanged; Lines stays null until ReadStreamValidateSyntax has run.
 */
using System.IO;
using QBFC10Lib;


namespace QB.Timesheets
{
	public class QBTimesheetImporter : QBImporter
	{
		private QBTimeTrackingImporter importer;

		public QBLineItem[] Lines
		{
			get { return importer.lineItems; }
		}

		public QBTimesheetImporter( string qbAppId, string qbAppName, ProgressEventHandler handler )
		{
			importer = new QBTimeTrackingImporter( qbAppId, qbAppName, handler );
		}

		public bool ReadStreamValidateSyntax( Stream importStream )
		{
			return importer.ReadStreamValidateSyntax( importStream );
		}

		public bool ValidateReferences()
		{
			return importer.ValidateReferences();
		}

		public void ExecuteImport()
		{
			importer.ExecuteImport();
		}
	}
}
