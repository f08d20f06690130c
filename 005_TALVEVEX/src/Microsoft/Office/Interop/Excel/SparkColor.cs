/*
 * Wraps one sparkline colour setting. Its only member here is a read-only getter that returns its
 * FormatColor through dispatch member 99.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[Guid("000244BD-0000-0000-C000-000000000046")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	public interface SparkColor
	{
		FormatColor Color { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(99)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
