/*
 * Controls one group of chart series: GapWidth reads or sets the gap between bars, and
 * SeriesCollection fetches the series.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, TypeIdentifier, Guid("00020859-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ChartGroup
  {
    // Methods, properties, and events
    int GapWidth { [MethodImpl(MethodImplOptions.PreserveSig), DispId(51)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(51)] [param: In] set; }
    /// <summary>
    /// SeriesCollection is a method, not a property; an omitted Index is sent as a missing VARIANT,
    /// and the untyped IDispatch result must be cast by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig), DispId(68)] [return: MarshalAs(UnmanagedType.IDispatch)]
    object SeriesCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
  }
}
