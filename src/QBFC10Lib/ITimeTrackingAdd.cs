/*
 * Embedded COM builder for a new time-tracking entry, where each getter returns a field object
 * that callers fill through its SetValue or FullName. The date goes through IQBDateType. The
 * entity, customer, service item, class and wage item go through IQBBaseRef. The duration goes
 * through IQBTimeIntervalType, and notes and billable status go through their typed wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0609-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingAdd : IQBBase
	{
		IQBDateType TxnDate
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef EntityRef
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef CustomerRef
		{
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef ItemServiceRef
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBTimeIntervalType Duration
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef ClassRef
		{
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef PayrollItemWageRef
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBStringType Notes
		{
			[DispId(12)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBENBillableStatusType BillableStatus
		{
			[DispId(13)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
