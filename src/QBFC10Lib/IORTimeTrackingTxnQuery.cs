/*
 * Embedded COM interface that gives a time-tracking query its transaction filter;
 * ITimeTrackingQuery.ORTimeTrackingTxnQuery returns it.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0268-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IORTimeTrackingTxnQuery : IQBBase
	{
		ITimeTrackingTxnFilter TimeTrackingTxnFilter
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
