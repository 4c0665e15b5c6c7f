/*
 * Embedded COM date property whose SetValue marshals a DateTime into the wrapped field.
 */
using System;
using System.Runtime.InteropServices;

namespace QBFC10Lib
{
	[Guid("ACAE9CE2-6488-49E7-A0AF-2814E70EC8EE")]
	[ComImport]
	[TypeIdentifier]
	public interface IQBDateType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue(DateTime val);
	}
}
