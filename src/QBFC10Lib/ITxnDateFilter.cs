/*
 * Embedded COM date-range bounds: FromTxnDate and ToTxnDate each return an IQBDateType, which is
 * set with SetValue(DateTime) to limit transactions by date.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0207-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface ITxnDateFilter : IQBBase
	{
		IQBDateType FromTxnDate
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBDateType ToTxnDate
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
