/*
 * Parses the required date column and writes it as the transaction date of a time-tracking add.
 */
using System;
using QBFC10Lib;

namespace QB
{
	public class QBDate : QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "Date";
		public static readonly string QBREFNAME = "TxnDate";
		public readonly DateTime Date;
		
		public string QBRefName
		{
			get { return NAME; }
		}

		public QBDate( string value )
		{
			if( value.Equals(string.Empty) )
			{
				throw new QBLineItemException( QBRefName, "required column cannot be empty" );
			}
			try
			{
				// DateTime.Parse follows the current culture, so whether the month or the day
				// comes first depends on the machine.
				Date = DateTime.Parse( value );
			}
			catch ( FormatException exc )
			{
				throw new QBLineItemException( QBRefName, exc.Message );
			}
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			toAddTo.TxnDate.SetValue( Date );
		}

		public override string ToString()
		{
			// Always prints month first, whatever culture was used to parse the value.
			return Date.ToString( "MM/dd/yyyy" );
		}
	}
}
