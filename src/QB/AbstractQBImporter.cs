/*
 * Imports parsed input lines into the QuickBooks company file through QBFC, in three steps that
 * must be called in order. A subclass's ReadStreamValidateSyntax fills lineItems,
 * ValidateReferences sends one batch of validation queries and stores the failing lines in errors,
 * and ExecuteImport sends one batch of add requests for every line not in errors. Each batch gets
 * its own connection and session from GetRequest, and DoRequest closes them again.
 * responseLineNumberMapping links each add response's position back to its input line so that
 * failures can be reported by line number.
 */
using System;
using System.Collections;
using System.IO;
using QBFC10Lib;

namespace QB
{
	public abstract class AbstractQBImporter<T> : QBImporter
	{
		/// <summary>
		/// Every step invokes this handler directly, so it must not be null.
		/// </summary>
		protected ProgressEventHandler progressHandler;
		/// <summary>
		/// Stays null until ReadStreamValidateSyntax runs, and holds only the lines that parsed.
		/// </summary>
		public QBAddableLine<T>[] lineItems;
		private QBSessionManager session;
		private string qbAppId, qbAppName;

		public AbstractQBImporter( string qbAppId, string qbAppName, ProgressEventHandler handler )
		{
			progressHandler = handler;
			lineItems = null;
			session = null;
			this.qbAppId = qbAppId;
			this.qbAppName = qbAppName;
			// Field initializers run before this body, so errors is null after construction until
			// ValidateReferences assigns it, and AppendAddRequests depends on that having
			// happened.
			errors = null;
		}

		private Hashtable errors = new Hashtable();
		/// <summary>
		/// Keys are positions in the add batch (0, 1, 2, ...) and values are input line numbers.
		/// </summary>
		private Hashtable responseLineNumberMapping = new Hashtable();

		public abstract bool ReadStreamValidateSyntax( Stream importStream );
		
		private IMsgSetRequest GetRequest()
		{
			if ( session == null )
			{
				// Creates the session manager only when no session is held.
				session = new QBSessionManager();
			}
			// An empty file name with omDontCare opens whichever company file QuickBooks has open.
			session.OpenConnection(qbAppId, qbAppName);
			session.BeginSession("", ENOpenMode.omDontCare);
			// QBSession queries the host for its supported qbXML versions and builds the request
			// set at the highest version it maps, up to 7.0.
			IMsgSetRequest requestSet = new QBSession(session, true).requestSet;
			// With roeContinue, one failing request does not stop the rest, so every request gets
			// a response that can be matched back to its line.
			requestSet.Attributes.OnError = ENRqOnError.roeContinue;
			return requestSet;
		}

		private IMsgSetResponse DoRequest( IMsgSetRequest request )
		{
			// The connection is closed and the session dropped after each batch, even one that
			// throws, so the next GetRequest opens a new one.
			try
			{
				return session.DoRequests( request );
			}
			finally
			{
				session.EndSession();
				session.CloseConnection();
				session = null;
			}
		}

		public bool ValidateReferences()
		{
			IMsgSetRequest request = GetRequest();

			QBValidator<T> validator = new QBValidator<T>( lineItems, progressHandler );
			validator.AppendValidationRequests( request );
			progressHandler.Invoke( this, new ProgressEventArgs( "validation prepared; querying against local QuickBooks database, please wait..." ) );

			IMsgSetResponse responses = DoRequest( request );
			errors = validator.CheckValidationResponses( responses.ResponseList );

			// True only when no line was recorded with a validation error.
			return errors.Keys.Count == 0;
		}

		public void ExecuteImport()
		{
			IMsgSetRequest request = GetRequest();
			AppendAddRequests( request );
			IMsgSetResponse responses = DoRequest( request );

			CheckAddResponses( responses );
		}

		private void AppendAddRequests( IMsgSetRequest toAddTo )
		{
			// The counter runs from 0 to the number of lines and also advances for lines that are
			// skipped.
			ProgressEventArgs progress = new ProgressEventArgs( 0, lineItems.Length );
			int responseIndex = 0;
			bool hasErrors = false;
			foreach ( QBAddableLine<T> line in lineItems )
			{
				hasErrors = false;
				// Lines are matched by line number, so every line is compared against every error
				// entry.
				foreach ( QBAddableLine<T> errLine in errors.Keys )
				{
					if ( line.LineNumber == errLine.LineNumber )
					{
						hasErrors = true;
						break;
					}
				}
				if ( !hasErrors )
				{
					responseLineNumberMapping[ responseIndex++ ] = line.LineNumber;
					line.AppendAddRequest( toAddTo, progress, progressHandler );
				}
				progress.ProgressCounter++;
			}
			progress.Message = "import prepared; executing against local QuickBooks database, please wait...";
			progressHandler.Invoke( this, progress );
		}

		private void CheckAddResponses( IMsgSetResponse responses )
		{
			bool foundErrors = false;
			int errCount = 0;
			ProgressEventArgs progress = new ProgressEventArgs( "import errors found. check error log for details...", ProgressEventArgs.statusMsgType.error, 0, 1 );
			// A null list is reported as 0 lines imported.
			if ( responses.ResponseList != null )
			{
				for ( int i = 0; i < responses.ResponseList.Count; i++ )
				{
					IResponse response = responses.ResponseList.GetAt( i );
					if ( response.StatusCode != 0 )
					{
						int line = Convert.ToInt32( responseLineNumberMapping[ i ] );
						progress = new ProgressEventArgs( line, "unexpected status code for line [" + responseLineNumberMapping[ i ] + "]. message detail: " +
							response.StatusCode + ": " + response.StatusMessage );
						progressHandler.Invoke( this, progress );
						foundErrors = true;
						errCount++;
					}
				}
			}
			// With 5 lines, 3 responses and 1 failed response, the message reads "2 out of 5".
			if ( !foundErrors )
			{
				if ( responses.ResponseList == null )
					progressHandler.Invoke( this, new ProgressEventArgs( "Import completed! :-), 0 out of " + lineItems.Length + " lines were imported. There are validation errors. See the error console for details.", ProgressEventArgs.statusMsgType.done, 1, 1 ) );
				else if ( responses.ResponseList.Count < lineItems.Length )
					progressHandler.Invoke( this, new ProgressEventArgs( "Import completed! :-), " + responses.ResponseList.Count + " out of " + lineItems.Length + " lines were imported.\nThere are validation errors. See the error console for details.", ProgressEventArgs.statusMsgType.done, 1, 1 ) );
				else
					progressHandler.Invoke( this, new ProgressEventArgs( "Import completed successfully! :-), " + responses.ResponseList.Count + " out of " + lineItems.Length + " lines were imported.", ProgressEventArgs.statusMsgType.done, 1, 1 ) );
			}
			else
				progressHandler.Invoke( this, new ProgressEventArgs( "Import completed! :-), " + (responses.ResponseList.Count - errCount) + " out of " + lineItems.Length + " lines were imported.\nThere are validation errors. See the error console for details.", ProgressEventArgs.statusMsgType.done, 1, 1 ) );
		}
	}
}
