using System;
using QBFC10Lib;


namespace QB
{
	public class QBDuration : QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "Duration";
		private double value;
		public string QBRefName
		{
			get { return NAME; }
		}

		/// <summary>
		/// Hours as a decimal number; anything above 24.0 is rejected, but negative values are not
		/// checked.
		/// </summary>
		public QBDuration( string value )
		{
			try
			{
				// The number is parsed with the current culture, so the decimal separator depends
				// on the machine's settings.
				this.value = double.Parse( value );
			}
			catch ( FormatException exc )
			{
				throw new QBLineItemException( QBRefName, exc.Message );
			}
			if( this.value > 24.0 )
			{
				throw new QBLineItemException( QBRefName, "the column \"" + QBRefName + "\" is invalid for values greater than 24.0" );
			}
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			// Splits decimal hours into hours, minutes and seconds: 1.51 becomes 1 h, 30.6 min,
			// which gives 30 min 36 s. The minutes are rounded to the second first, so that 2.3
			// gives 18 min, not 17 min and 60 s.
			short hours = (short)this.value;
			double minutes = Math.Round( ( this.value - hours ) * 3600 ) / 60;
			short shortMinutes = (short)minutes;
			short second = (short)Math.Round( ( minutes - shortMinutes ) * 60 );
			toAddTo.Duration.SetValue( hours, shortMinutes, second, false );
		}

		public override string ToString() { return this.value.ToString(); }
	}
}
