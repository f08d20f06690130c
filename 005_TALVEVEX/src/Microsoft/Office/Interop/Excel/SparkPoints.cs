/*
 * Groups the colour settings for the marked points of a sparkline group: negative values, markers,
 * the high and low points, and the first and last points. Each getter is read-only, returns a
 * SparkColor wrapped as an interface, and is reached through its own DispId from 2955 to 2960.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[TypeIdentifier]
	[Guid("000244B8-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface SparkPoints
	{
		SparkColor Negative { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2955)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkColor Markers { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2956)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkColor Highpoint { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2957)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkColor Lowpoint { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2958)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkColor Firstpoint { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2959)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkColor Lastpoint { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2960)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
