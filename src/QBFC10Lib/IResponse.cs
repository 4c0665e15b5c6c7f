/*
 * Embedded COM view of one response in a reply. It carries a numeric status code, its message
 * text, and a Detail object that is typed only as IQBBase.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("EBA3A7D8-B5F0-4DE6-BB9C-05B5E37F7898")]
	[ComImport]
	[TypeIdentifier]
	public interface IResponse
	{
		int StatusCode
		{
			[DispId(1)]
			get;
		}

		string StatusMessage
		{
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		IQBBase Detail
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
