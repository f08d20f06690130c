/*
 * Reads and sets the colour of a sheet tab in two forms through IDispatch. Color is a VARIANT, so
 * any colour value that can be converted to one is accepted, and ColorIndex is an XlColorIndex
 * enum value.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[Guid("00024469-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[ComImport]
	public interface Tab
	{
		object Color
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(99)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(99)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		XlColorIndex ColorIndex
		{
			[DispId(97)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(97)]
			[param: In]
			set;
		}
	}
}
