/*
 * Exposes a cell style through IDispatch: its read-only name and font object, and its horizontal
 * and vertical alignment, which can be read or set as enum values.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[DefaultMember("_Default")]
	[Guid("00020852-0000-0000-C000-000000000046")]
	public interface Style
	{
		Font Font { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(146)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		XlHAlign HorizontalAlignment
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(136)]
			get;
			[DispId(136)]
			[param: In]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			set;
		}

		/// <summary>
		/// Name has only a getter here, so a style cannot be renamed through this interface. The
		/// value comes back as a BSTR converted to a string.
		/// </summary>
		string Name { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		XlVAlign VerticalAlignment
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(137)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(137)]
			[param: In]
			set;
		}
	}
}
