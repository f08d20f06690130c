/*
 * Gives managed code foreach over a slicer cache collection through IDispatch. Member -4 returns
 * an IEnumVARIANT, which the custom marshaler turns into an IEnumerator, and new replaces the
 * inherited IEnumerable method.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[DefaultMember("_Default")]
	[Guid("000244C3-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface SlicerCaches : IEnumerable
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
	}
}
