/*
 * Exposes a Top10 object only through its Font, which is returned as an interface wrapper from
 * dispatch member 146.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	[Guid("0002449D-0000-0000-C000-000000000046")]
	public interface Top10
	{
		Font Font { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(146)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
