/*
 * Embedded COM property whose SetValue passes an ENMatchCriterion enum value to the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("089A0775-58A7-48AE-B17E-297095B9E311")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBENMatchCriterionType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue(ENMatchCriterion val);
	}
}
