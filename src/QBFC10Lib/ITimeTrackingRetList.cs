/*
 * Embedded COM list of time-tracking records; use Count to bound the loop over GetAt that reads
 * each ITimeTrackingRet.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A1005-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingRetList : IQBBase
	{
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITimeTrackingRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}
}
