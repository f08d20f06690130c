/*
 * Exposes a table style only through NameLocal, a read-only string returned as a BSTR from
 * IDispatch member 937.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[DefaultMember("_Default")]
	[ComImport]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("000244A7-0000-0000-C000-000000000046")]
	public interface TableStyle
	{
		string NameLocal { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(937)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
