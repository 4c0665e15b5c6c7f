/*
 * Embedded COM transaction filter for time-tracking queries that pairs a date-range choice object
 * with the entity filter, and each getter returns a sub-object to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0267-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingTxnFilter : IQBBase
	{
		IORDateRangeFilter ORDateRangeFilter
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		ITimeTrackingEntityFilter TimeTrackingEntityFilter
		{
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
