/*
 * Represents a group of sparklines and hands out single Sparkline objects by index through
 * IDispatch. The source data string and the XlSparkType can be read and set. SeriesColor and
 * Points return read-only child objects for the group's colour settings.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("000244B7-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	public interface SparklineGroup : IEnumerable
	{
		/// <summary>
		/// This indexer dispatches to member 170, not to the default value member 0 that the other
		/// collections use. It has no IndexerName, so it takes the C# default name Item.
		/// </summary>
		Sparkline this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(170)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		string SourceData
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(686)]
			get;
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[DispId(686)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		XlSparkType Type
		{
			[DispId(108)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			get;
			[DispId(108)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[param: In]
			set;
		}

		FormatColor SeriesColor { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(2952)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		SparkPoints Points { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(70)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
