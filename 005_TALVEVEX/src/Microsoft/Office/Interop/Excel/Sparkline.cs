/*
 * Represents one sparkline and lets managed code read or replace its source data string. The
 * string is marshaled as a BSTR in both directions through IDispatch member 686.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[Guid("000244B9-0000-0000-C000-000000000046")]
	public interface Sparkline
	{
		string SourceData
		{
			[DispId(686)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(686)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
