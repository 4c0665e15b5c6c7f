/*
 * Embedded COM duration property. SetValue takes hours, minutes, seconds and a separate sign flag,
 * for example (1, 30, 0, false) for one and a half hours.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("39619EA0-7EFF-40F0-BB39-28C6C3BA41D9")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBTimeIntervalType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue(short hours, short minutes, short seconds, bool isNegative);
	}
}
