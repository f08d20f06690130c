/*
 * Exposes a sort definition through IDispatch only as far as its SortFields collection, which is
 * the way to reach each of its sort keys.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[Guid("000244AB-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	public interface Sort
	{
		SortFields SortFields { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2749)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
