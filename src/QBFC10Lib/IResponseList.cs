/*
 * Embedded COM list of responses: read Count, then call GetAt once per index to get each
 * IResponse.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("242B8AEA-5DDB-44F5-B4A8-CE854FA0EAD3")]
	[ComImport]
	[TypeIdentifier]
	public interface IResponseList
	{
		int Count
		{
			[DispId(2)]
			get;
		}

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IResponse GetAt(int index);
	}
}
