/*
 * Embedded COM interface that hands out the transaction-date filter, whose From and To dates bound
 * a query.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0208-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IORTxnDateRangeFilter : IQBBase
	{
		ITxnDateFilter TxnDateFilter
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
