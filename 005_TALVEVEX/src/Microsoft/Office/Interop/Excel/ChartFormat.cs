/*
 * Links a chart element's format to its line settings and its text frame, returned as LineFormat
 * and TextFrame2 interfaces.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000244B2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
  public interface ChartFormat
  {
    // Methods, properties, and events
    LineFormat Line { [MethodImpl(MethodImplOptions.PreserveSig), DispId(817)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// TextFrame2 (DispId 2659) has only a getter, so changes go through the returned object, not
    /// through this property.
    /// </summary>
    TextFrame2 TextFrame2 { [MethodImpl(MethodImplOptions.PreserveSig), DispId(2659)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
