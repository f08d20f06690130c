/*
 * Holds the text of a text effect and its rotated-characters setting, which is an MsoTriState
 * rather than a bool. The interface derives from _IMsoDispObj and has no InterfaceType attribute,
 * so it is dual.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[Guid("000C031F-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface TextEffectFormat : Microsoft.Office.Core._IMsoDispObj
	{
		Microsoft.Office.Core.MsoTriState RotatedChars
		{
			[DispId(109)]
			get;
			[DispId(109)]
			[param: In]
			set;
		}

		string Text
		{
			[DispId(110)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(110)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
