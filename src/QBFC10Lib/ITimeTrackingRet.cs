/*
 * Embedded COM view of one returned time-tracking record, read through ITimeTrackingRetList.GetAt.
 * Its customer, service item, class and wage item references each come back as IQBBaseRef, so a
 * name is read with FullName.GetValue().
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0765-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingRet : IQBBase
	{
		IQBBaseRef CustomerRef
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef ItemServiceRef
		{
			[DispId(12)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef ClassRef
		{
			[DispId(15)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBaseRef PayrollItemWageRef
		{
			[DispId(16)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
