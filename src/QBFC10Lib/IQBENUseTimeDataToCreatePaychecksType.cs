/*
 * Embedded COM enum property that declares only GetValue, so callers read its
 * ENUseTimeDataToCreatePaychecks value.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0478-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBENUseTimeDataToCreatePaychecksType : IBasicPropertyType
	{
		[DispId(6)]
		ENUseTimeDataToCreatePaychecks GetValue();
	}
}
