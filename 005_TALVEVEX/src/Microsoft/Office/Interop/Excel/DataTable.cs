/*
 * Toggles whether a chart's data table shows legend keys, through a single bool property.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Late-bound through IDispatch; ShowLegendKey is resolved by DispId 171 when it is called.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("00020843-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface DataTable
  {
    // Methods, properties, and events
    bool ShowLegendKey { [MethodImpl(MethodImplOptions.PreserveSig), DispId(171)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(171)] [param: In] set; }
  }
}
