/*
 * Embedded COM property that holds a billable-status enum; ITimeTrackingAdd.BillableStatus returns
 * one for callers to set.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0509-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBENBillableStatusType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue(ENBillableStatus val);
	}
}
