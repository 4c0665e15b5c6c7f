/*
 * Base for one parsed input line, which keeps the input line number it was read from; subclasses
 * supply their reference elements and a map of elements keyed by column name.
 */
using System.Collections;
using QBFC10Lib;



namespace QB
{
	public abstract class QBLineItem
	{
		private int lineNumber;
		public int LineNumber
		{
			get { return lineNumber; }
			private set { lineNumber = value; }
		}
		public abstract QBReferenceElement[] References
		{
			get;
		}
		public abstract Hashtable QBElements
		{
			get;
		}

		public QBLineItem( int lineNumber )
		{
			this.LineNumber = lineNumber;
		}
	}
}
