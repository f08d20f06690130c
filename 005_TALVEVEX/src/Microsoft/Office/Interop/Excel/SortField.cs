/*
 * Describes one key of a sort: the range it sorts by, its sort order and an optional custom order.
 * Each is reached by DispId through IDispatch.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[Guid("000244A9-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[ComImport]
	public interface SortField
	{
		Range Key { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(155)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		XlSortOrder Order
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(192)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(192)]
			[param: In]
			set;
		}

		/// <summary>
		/// CustomOrder travels as a VARIANT in both directions, so the setter accepts any object
		/// that can be converted to one.
		/// </summary>
		object CustomOrder
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(2743)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(2743)]
			[param: MarshalAs(UnmanagedType.Struct)]
			[param: In]
			set;
		}
	}
}
