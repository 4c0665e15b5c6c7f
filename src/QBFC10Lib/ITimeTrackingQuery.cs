/*
 * Embedded COM time-tracking query request. ORTimeTrackingTxnQuery leads to the transaction
 * filter, and IncludeRetElementList is a BSTR list of element names.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0269-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingQuery : IQBBase
	{
		IORTimeTrackingTxnQuery ORTimeTrackingTxnQuery
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IBSTRList IncludeRetElementList
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
