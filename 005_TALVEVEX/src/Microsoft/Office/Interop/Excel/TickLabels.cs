/*
 * Reads and sets the number format string of tick labels. The string is marshaled as a BSTR in
 * both directions through IDispatch member 193.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[Guid("000208C9-0000-0000-C000-000000000046")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	public interface TickLabels
	{
		string NumberFormat
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(193)]
			get;
			[DispId(193)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
