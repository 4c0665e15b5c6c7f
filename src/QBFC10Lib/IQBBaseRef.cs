/*
 * Embedded COM reference to a list entity, where callers set or read the referenced FullName
 * through IQBStringType.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("30882E59-7C2B-426E-8F86-0DA49976A524")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBBaseRef : IQBBase
	{
		IQBStringType FullName
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
