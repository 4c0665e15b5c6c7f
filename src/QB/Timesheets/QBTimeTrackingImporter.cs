/*
 * Reads the tab-separated timesheet input for the time-tracking importer. It checks the header,
 * then parses each data line into a QBTimeTrackingLineItem until the end of the stream or the
 * first blank line. Lines that fail to parse are reported through the progress handler and left
 * out of lineItems; the method still returns true only when every line parsed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using QBFC10Lib;


namespace QB.Timesheets
{
	class QBTimeTrackingImporter : AbstractQBImporter<ITimeTrackingAdd>
	{
		public QBTimeTrackingImporter( string qbAppId, string qbAppName, ProgressEventHandler handler ) : base( qbAppId, qbAppName, handler )
		{ }

		public override bool ReadStreamValidateSyntax( Stream importStream )
		{
			bool returnValue = true;
			StreamReader reader = new StreamReader( importStream );

			// A bad header throws a FormatException that is not caught here, so the whole read
			// fails.
			ValidateHeader( reader.ReadLine() );

			List<QBTimeTrackingLineItem> lines = new List<QBTimeTrackingLineItem>();
			Hashtable lineReferences = new Hashtable();
			string input = reader.ReadLine();
			// Counts data lines from 1, starting just after the header.
			int lineCount = 1;
			ProgressEventArgs progress = new ProgressEventArgs( string.Empty, ProgressEventArgs.statusMsgType.progress, 0, 1 );
			// Reading stops at the first blank line, so any lines after it are ignored.
			while ( input != null && !input.Trim().Equals( string.Empty ) )
			{
				progress.Message = "processing record on line [" + lineCount + "]";
				progressHandler.Invoke( this, progress );
				try
				{
					QBTimeTrackingLineItem line = new QBTimeTrackingLineItem( input, lineCount );
					lines.Add( line );
				}
				catch ( QBLineItemException lineException )
				{
					progressHandler.Invoke( this, new ProgressEventArgs( lineCount, "error on import line [" + lineCount +
						"]; error detail: " + lineException.Message ) );
					// Reading continues after a bad line so that all syntax errors are reported in
					// one pass.
					returnValue = false;
				}
				input = reader.ReadLine();
				lineCount++;
			}
			
			lineItems = lines.ToArray();
			return returnValue;
		}

		private void ValidateHeader( string header )
		{
			// Drops the first character, so the header must have one character before TIMEACT.
			header = header.Substring( 1 );
			string[] cols = header.Split( new char[] { '\t' } );
			// The header has 11 names, and each data line has the same 11 columns, starting with
			// the TIMEACT marker.
			string[] expectedCols = new string[] {
				"TIMEACT",
				"DATE",
				"JOB",
				"EMP",
				"ITEM",
				"PITEM",
				"DURATION",
				"PROJ",
				"NOTE",
				"XFERTOPAYROLL",
				"BILLINGSTATUS"};

			if ( cols.Length != expectedCols.Length )
				throw new System.FormatException( "Illegal header format: incorrect number of columns; expected:\"" + expectedCols.Length + "\", encountered: \"" + cols.Length + "\"" );
			// Names must match exactly, in order and case-sensitively.
			for ( int ii = 0; ii < cols.Length; ii++ )
			{
				if ( !cols[ ii ].Equals( expectedCols[ ii ] ) )
					throw new System.FormatException( "Illegal header format: column [" + ii + "] is incorrect; expected: \""
						+ expectedCols[ ii ] + "\", encountered: \"" + cols[ ii ] + "\"");
			}
		}
	}
}
