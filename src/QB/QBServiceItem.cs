using System;
using QBFC10Lib;


namespace QB
{
	/// <summary>
	/// Optional service item: an empty reference sends no query and leaves ItemServiceRef unset on
	/// the add request.
	/// </summary>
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

		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			// Returning false tells the caller that no query was appended for this element.
			if ( !Reference.Equals( string.Empty ) )
			{
				IItemServiceQuery reqItemQuery = toAddTo.AppendItemServiceQueryRq();
				// Contains match, so the query also succeeds when the name is only part of a
				// longer service item name.
				reqItemQuery.ORListQuery.ListFilter.ORNameFilter.NameFilter.MatchCriterion.SetValue( ENMatchCriterion.mcContains );
				reqItemQuery.ORListQuery.ListFilter.ORNameFilter.NameFilter.Name.SetValue( Reference );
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
