/*
 * Optional service item reference: it is checked by full name against the service item list and,
 * when non-empty, set as ItemServiceRef on a time-tracking add.
 */
using System;
using QBFC10Lib;


namespace QB
{
	public class QBServiceItem : QBReferenceElement, QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "ServiceItem";
		public static readonly string QBREFNAME = "ItemServiceRef";
		public override string QBRefName
		{
			get { return NAME; }
		}

		public QBServiceItem( QBLineItem owner, string reference ):base(reference)
		{}

		/// <summary>
		/// An empty reference appends no query and returns false.
		/// </summary>
		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				IItemServiceQuery reqItemQuery = toAddTo.AppendItemServiceQueryRq();
				reqItemQuery.ORListQuery.FullNameList.Add( Reference );
				return true;
			}
			return false;
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				toAddTo.ItemServiceRef.FullName.SetValue( Reference );
			}
		}
	}
}
