/*
 * Holds the notes column exactly as given, empty allowed, and writes it into the Notes field of a
 * time-tracking add.
 */
using QBFC10Lib;


namespace QB
{
	public class QBNotes : QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "Notes";
		private string value;
		public string QBRefName
		{
			get { return NAME; }
		}

		public QBNotes( string value )
		{
			this.value = value;
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			// An empty value is still set.
			toAddTo.Notes.SetValue( value );
		}

		public override string ToString()
		{
			return value;
		}
	}
}
