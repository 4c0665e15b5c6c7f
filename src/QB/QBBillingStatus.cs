/*
 * Parses the billing-status column, which must be exactly "0" or "1", and writes billable or not
 * billable into a time-tracking add request.
 */
using System;
using QBFC10Lib;


namespace QB
{
	public class QBBillingStatus : QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "BillingStatus";
		private bool value;
		public string QBRefName
		{
			get { return NAME; }
		}

		public QBBillingStatus( string value, string customerJob, string serviceItem )
		{
			if ( value.Equals( string.Empty ) )
			{
				throw new QBLineItemException( QBRefName, "required column cannot be empty" );
			}
			if ( value.Equals( "1" ) )
			{
				// Billable requires non-empty customer/job and service item values. The comparison
				// is exact, so only a truly empty string counts as missing.
				if ( !customerJob.Equals( "" )
					&& !serviceItem.Equals( "" ) )
				{
					this.value = true;
				}
				else
				{
					throw new QBLineItemException( QBRefName,
						"columns \"" + QBCustomerJob.NAME + "\" and \"" + QBServiceItem.NAME + "\" are required when \""
						+ QBBillingStatus.NAME + "\" = 1; CustomerJob = \"" + customerJob + "\", ServiceItem = \"" + serviceItem + "\"" );
				}
			}
			else if ( value.Equals( "0" ) )
			{
				this.value = false;
			}
			else
			{
				// Any other value, such as " 1" or "yes", is rejected.
				throw new QBLineItemException( QBBillingStatus.NAME, "expected: \"0/1\", encountered: \"" + value + "\"" );
			}
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			toAddTo.BillableStatus.SetValue( (value ? ENBillableStatus.bsBillable : ENBillableStatus.bsNotBillable) );
		}

		public override string ToString()
		{
			return value ? "1" : "0";
		}
	}
}
