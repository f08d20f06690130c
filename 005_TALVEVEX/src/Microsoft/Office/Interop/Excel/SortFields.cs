/*
 * Counts the sort keys of a sort definition and returns any one of them by index through
 * IDispatch.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[TypeIdentifier]
	[Guid("000244AA-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface SortFields : IEnumerable
	{
		int Count { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(118)] get; }

		/// <summary>
		/// The indexer is default member 0. Its argument is marshaled as a VARIANT, and each result
		/// is wrapped as a SortField interface.
		/// </summary>
		[IndexerName("_Default")]
		SortField this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
