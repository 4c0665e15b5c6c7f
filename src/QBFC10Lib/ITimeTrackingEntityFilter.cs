/*
 * Embedded COM wrapper, reached from ITimeTrackingTxnFilter, whose one member exposes the choice
 * object for filtering by entity.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0689-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITimeTrackingEntityFilter : IQBBase
	{
		IORTimeTrackingEntityFilter ORTimeTrackingEntityFilter
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
