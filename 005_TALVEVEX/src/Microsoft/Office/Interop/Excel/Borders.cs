/*
 * Wraps Excel's collection of borders. The indexer fetches a single Border by XlBordersIndex,
 * while Color, LineStyle and Weight are set on the collection itself rather than on one edge. The
 * IEnumerable base lets it be used in foreach.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, TypeIdentifier, Guid("00020855-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Borders : IEnumerable
  {
    // Methods, properties, and events
    [IndexerName("_Default")]
    Border this[[In] XlBordersIndex Index] { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Color shares DispId 99 with Border.Color, so both resolve to the same property on the Excel
    /// side.
    /// </summary>
    object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    object LineStyle { [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// Weight takes a VARIANT like its siblings, so a mismatched value fails only when Excel
    /// receives the call.
    /// </summary>
    object Weight { [MethodImpl(MethodImplOptions.PreserveSig), DispId(120)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(120)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
  }
}
