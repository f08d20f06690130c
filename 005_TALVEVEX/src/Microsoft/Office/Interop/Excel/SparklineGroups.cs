/*
 * Counts sparkline groups and returns one by index through the default dispatch member 0. The
 * index is passed as a VARIANT and the result is wrapped as a SparklineGroup.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier]
	[ComImport]
	[Guid("000244B6-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface SparklineGroups : IEnumerable
	{
		[IndexerName("_Default")]
		SparklineGroup this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		int Count { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(118)] get; }
	}
}
