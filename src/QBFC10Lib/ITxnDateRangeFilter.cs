/*
 * Embedded COM wrapper whose one member leads to IORTxnDateRangeFilter and from there to the
 * TxnDateFilter bounds.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0541-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITxnDateRangeFilter : IQBBase
	{
		IORTxnDateRangeFilter ORTxnDateRangeFilter
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
