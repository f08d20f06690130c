/*
 * Exposes a shape collection as an IDispatch interface that can be counted and enumerated, so
 * managed code can use foreach on it.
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
	[Guid("0002443A-0000-0000-C000-000000000046")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[DefaultMember("_Default")]
	[TypeIdentifier]
	public interface Shapes : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler presents the returned
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method so that
		/// foreach binds to this one.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		int Count { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(118)] get; }
	}
}
