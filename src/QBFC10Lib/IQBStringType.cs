/*
 * Embedded COM string property. SetValue and GetValue both cross the boundary as BSTRs, so .NET
 * strings are marshaled in each direction.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("2078D7D5-1EC6-4914-BF41-4110278B1911")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBStringType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue([MarshalAs(UnmanagedType.BStr)] string val);

		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValue();
	}
}
