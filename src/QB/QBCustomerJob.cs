/*
 * Optional customer/job reference: it is checked by full name against the customer list and, when
 * non-empty, set as the CustomerRef of a time-tracking add.
 */
using System;
using QBFC10Lib;


namespace QB
{
	public class QBCustomerJob : QBReferenceElement, QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "CustomerJob";
		public static readonly string QBREFNAME = "CustomerRef";
		public override string QBRefName
		{
			get { return NAME; }
		}

		public QBCustomerJob( string reference ) : base( reference )
		{}

		/// <summary>
		/// An empty reference appends no query and returns false; otherwise one customer query by
		/// full name is appended.
		/// </summary>
		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				ICustomerQuery reqCustomerQuery = toAddTo.AppendCustomerQueryRq();
				reqCustomerQuery.ORCustomerListQuery.FullNameList.Add( Reference );
				return true;
			}
			return false;
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			if( !Reference.Equals(string.Empty) )
			{
				toAddTo.CustomerRef.FullName.SetValue( Reference );
			}
		}
	}
}
