/*
 * Lists the filters of an AutoFilter, either by integer index through the indexer or by
 * enumeration in foreach.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The indexer is reached through DispId 170 and returns one Filter interface.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("00024433-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Filters : IEnumerable
  {
    // Methods, properties, and events
    Filter this[[In] int Index] { [MethodImpl(MethodImplOptions.PreserveSig), DispId(170)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// DispId -4 is the standard COM enumerator member; the custom marshaler converts IEnumVARIANT
    /// into IEnumerator, and new makes foreach use this version instead of the inherited one.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }
}
