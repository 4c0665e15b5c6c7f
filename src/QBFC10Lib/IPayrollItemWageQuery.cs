/*
 * Embedded COM interface for a payroll wage-item query that exposes its list-query criteria object
 * through a dispatch ID.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0167-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IPayrollItemWageQuery : IQBBase
	{
		IORListQuery ORListQuery
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
