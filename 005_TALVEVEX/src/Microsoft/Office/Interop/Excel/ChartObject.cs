/*
 * Represents an embedded chart on a worksheet: its name and locked flag, the cells at its top-left
 * and bottom-right corners, and the Chart it holds.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000208CF-0000-0000-C000-000000000046"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ChartObject
  {
    // Methods, properties, and events
    Range BottomRightCell { [MethodImpl(MethodImplOptions.PreserveSig), DispId(615)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Locked is a plain bool that the dispatch call marshals as a VARIANT_BOOL.
    /// </summary>
    bool Locked { [MethodImpl(MethodImplOptions.PreserveSig), DispId(269)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(269)] [param: In] set; }
    string Name { [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// TopLeftCell and BottomRightCell together give the cell range the chart covers; both are
    /// read-only.
    /// </summary>
    Range TopLeftCell { [MethodImpl(MethodImplOptions.PreserveSig), DispId(620)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Chart uses DispId 7 and returns the chart held inside this container.
    /// </summary>
    Chart Chart { [MethodImpl(MethodImplOptions.PreserveSig), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
