/*
 * Gives access to a chart fill's foreground color as a ChartColorFormat, whose RGB value can then
 * be read.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ForeColor returns a COM interface pointer that .NET wraps as ChartColorFormat.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("00024435-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ChartFillFormat
  {
    // Methods, properties, and events
    ChartColorFormat ForeColor { [MethodImpl(MethodImplOptions.PreserveSig), DispId(1639)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
