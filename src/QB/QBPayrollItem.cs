/*
 * Optional payroll wage item reference: it is checked by full name against the payroll wage item
 * list and, when non-empty, set as PayrollItemWageRef on a time-tracking add.
 */
using System;
using QBFC10Lib;


namespace QB
{
	public class QBPayrollItem : QBReferenceElement, QBAddableElement<ITimeTrackingAdd>
	{
		public static readonly string NAME = "PayrollItem";
		public static readonly string QBREFNAME = "PayrollItemWageRef";
		public override string QBRefName
		{
			get { return NAME; }
		}

		public QBPayrollItem( string reference ) : base( reference )
		{ }

		/// <summary>
		/// An empty reference appends no query and returns false.
		/// </summary>
		public override bool AppendReferenceValidationRequest( IMsgSetRequest toAddTo )
		{
			if ( !Reference.Equals( string.Empty ) )
			{
				IPayrollItemWageQuery reqItemQuery = toAddTo.AppendPayrollItemWageQueryRq();
				reqItemQuery.ORListQuery.FullNameList.Add( Reference );
				return true;
			}
			return false;
		}

		public void AppendValueToAddRequest( ITimeTrackingAdd toAddTo )
		{
			// When the reference is empty, the add request's payroll item is left unset.
			if( !Reference.Equals(string.Empty) )
			{
				toAddTo.PayrollItemWageRef.FullName.SetValue( Reference );
			}
		}
	}
}
