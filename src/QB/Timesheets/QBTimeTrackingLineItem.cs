using System;
using System.Collections;
using QBFC10Lib;


namespace QB.Timesheets
{
	class QBTimeTrackingLineItem : QBAddableLine<ITimeTrackingAdd>
	{
		private QBDate date;
		private QBCustomerJob customerJob;
		private QBUser user;
		private QBPayrollItem payrollItem;
		private QBServiceItem serviceItem;
		private QBDuration duration;
		private QBProject proj;
		private QBNotes notes;
		private QBBillingStatus billStat;
		public QBDate Date
		{
			get { return date; }
		}
		public QBCustomerJob CustomerJob
		{
			get { return customerJob; }
		}
		public QBUser User
		{
			get { return user; }
		}
		public QBPayrollItem PayrollItem
		{
			get { return payrollItem; }
		}
		public QBServiceItem ServiceItem
		{
			get { return serviceItem; }
		}
		public QBDuration Duration
		{
			get { return duration; }
		}
		public QBProject Project
		{
			get { return proj; }
		}
		public QBNotes Notes
		{
			get { return notes; }
		}

		public override QBReferenceElement[] References
		{
			// Order here is the order in which reference queries are appended; billing status and
			// notes are left out because they are not references.
			get { return new QBReferenceElement[] { customerJob, user, payrollItem, serviceItem, proj }; }
		}
		public override QBAddableElement<ITimeTrackingAdd>[] Addables
		{
			// Every element appends its value in this order; the empty optional ones skip
			// themselves.
			get { return new QBAddableElement<ITimeTrackingAdd>[] { date, customerJob, user, payrollItem, serviceItem, duration, proj, notes, billStat}; }
		}
		
		public override Hashtable QBElements
		{
			get
			{
				Hashtable returnTable = new Hashtable();
				returnTable[ QBDate.NAME ] = Date;
				returnTable[ QBCustomerJob.NAME ] = CustomerJob;
				returnTable[ QBUser.NAME ] = User;
				returnTable[ QBPayrollItem.NAME ] = PayrollItem;
				returnTable[ QBServiceItem.NAME ] = ServiceItem;
				returnTable[ QBProject.NAME ] = Project;
				returnTable[ QBDuration.NAME ] = Duration;
				returnTable[ QBNotes.NAME ] = Notes;
				returnTable[ QBBillingStatus.NAME ] = billStat;
				return returnTable;
			}
		}

		public QBTimeTrackingLineItem( string inputLine, int lineNumber ) : base( lineNumber )
		{
			string[] cols = inputLine.Split( new Char[] { '\t' } );
			// Exactly 10 tab-separated columns are required, so a trailing tab or a missing column
			// rejects the whole line.
			if ( cols.Length != 10 )
			{
				throw new QBLineItemException( "line [" + lineNumber + "]", "incorrect number of columns; expected: 10, encountered: " + cols.Length );
			}
			for ( int ii = 0; ii < cols.Length; ii++ )
			{
				cols[ ii ] = removeQuotes( cols[ ii ] );
			}

			// Column 8 is not read, and billing status takes column 9; the constructor stops at
			// the first element that throws.
			date = new QBDate( cols[ 0 ] );
			customerJob = new QBCustomerJob( cols[ 1 ] );
			user = new QBUser( cols[ 2 ] );
			payrollItem = new QBPayrollItem( cols[ 3 ] );
			serviceItem = new QBServiceItem( this, cols[ 4 ] );
			duration = new QBDuration( cols[ 5 ] );
			proj = new QBProject( cols[ 6 ] );
			notes = new QBNotes( cols[ 7 ] );
			// Uses the trimmed, unquoted values, so a customer made only of spaces counts as empty
			// here.
			billStat = new QBBillingStatus( cols[ 9 ], customerJob.ToString(), serviceItem.ToString() );
		}

		protected override ITimeTrackingAdd GetAddRequest( IMsgSetRequest toAddTo )
		{
			ITimeTrackingAdd returnValue = toAddTo.AppendTimeTrackingAddRq();
			returnValue.IncludeRetElementList.Add( "TimeTrackingRet/TimeTrackingAddRs/IncludedRetElementList/TimeTrackingAdd" );
			return returnValue;
		}

		public override void AppendAddValidationRequest( IMsgSetRequest toAddTo )
		{
			throw new Exception( "not really implemented" );
		}

		public override void CheckAddValidationResponse( IResponse response )
		{
			throw new Exception( "not really implemented" );
		}

		private string removeQuotes( string toCleanUp )
		{
			// Strips one surrounding quote pair, or only the leading quote if there is no closing
			// one; a value that is just one quote character throws.
			if ( toCleanUp.StartsWith( "\"" ) )
			{
				if ( toCleanUp.EndsWith( "\"" ) )
					return toCleanUp.Substring( 1, toCleanUp.Length - 2 );
				return toCleanUp.Substring( 1 );
			}
			return toCleanUp;
		}
	}
}
