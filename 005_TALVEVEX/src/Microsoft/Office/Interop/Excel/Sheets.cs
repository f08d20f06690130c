/*
 * Declares the sheet collection as a COM interface that can be counted, enumerated and indexed. It
 * has no InterfaceType attribute, so it is treated as dual.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[TypeIdentifier]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	public interface Sheets : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		int Count { [DispId(118)] get; }

		/// <summary>
		/// The indexer is dispatch member 0, the default value, and Index travels as a VARIANT. The
		/// element comes back as a dynamic IDispatch object, so members used on it are bound at run
		/// time.
		/// </summary>
		[IndexerName("_Default")]
		dynamic this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
	}
}
