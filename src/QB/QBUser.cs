/*
 * Required employee or vendor name. It is validated with an entity query, then checked against
 * payroll rules, and written as the EntityRef of a time-tracking add.
 */
using System;
using QBFC10Lib;

namespace QB
{
	public class QBUser : QBReferenceElement, QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "Employee/Vendor";
		public static readonly string QBREFNAME = "EntityRef";
		public override string QBRefName
		{
			get { return NAME; }
		}

		/// <summary>
		/// ReadName runs before the base constructor, so a blank or whitespace-only name is
		/// rejected; the base then trims the value it returns.
		/// </summary>
		public QBUser( string reference ) : base( ReadName( reference ) )
		{}

		private static string ReadName( string name )
		{
			if ( name.Trim().Equals( string.Empty ) )
			{
				throw new QBLineItemException( QBUser.NAME, "required column cannot be empty" );
			}
			return name;
		}

		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			// Always appends a query and returns true, because the name is never empty.
			IEntityQuery reqEntityQuery = toAddTo.AppendEntityQueryRq();
			reqEntityQuery.ORListQuery.FullNameList.Add( Reference );
			// Payroll info is requested so the employee check below can read
			// UseTimeDataToCreatePaychecks.
			reqEntityQuery.IncludeRetElementList.Add( "EmployeePayrollInfo" );
			return true;
		}

		public override void CheckReferenceValidationResponse( IResponse response, QBLineItem line )
		{
			if ( response.StatusCode == 0 ) //check that it is an employee: == "Employee"
			{
				// Only the first returned entity is examined.
				IOREntityRet entity = ((IOREntityRetList)response.Detail).GetAt( 0 );
				if ( entity.EmployeeRet != null )
				{
					// An employee passes only when their time data is set to create paychecks.
					if ( !entity.EmployeeRet.EmployeePayrollInfo.UseTimeDataToCreatePaychecks.GetValue()
						.Equals( ENUseTimeDataToCreatePaychecks.utdtcpUseTimeData ) )
					{
						throw new QBValidationException( "the employee named \"" + Reference + "\" is not configured to use their time data to create paychecks." );
					}
				}
				else
				{
					// Any other entity, reported as a vendor, passes only when the line's
					// PayrollItem column is empty.
					if ( line.QBElements.ContainsKey( QBPayrollItem.NAME ) &&
						!line.QBElements[ QBPayrollItem.NAME ].ToString().Equals( "" ) )
					{
						throw new QBValidationException( "the entity named \"" + Reference + "\" is a vendor, not an employee - vendors cannot import pay types (column \""+
							QBPayrollItem.NAME+"\" had value \""+line.QBElements[QBPayrollItem.NAME]+"\" when it should have been empty)." );
					}
				}
			}
			else
				throw new QBValidationException( Reference, QBRefName );
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			toAddTo.EntityRef.FullName.SetValue( Reference );
		}
	}
}
