/*
 * Reads a chart fill's foreground color as one read-only RGB integer, reached through
 * ChartFillFormat.ForeColor.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Reflection;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// IDispatch-only interface: RGB is looked up by DispId 1055 when the getter is called.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("00024436-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("_Default")]
  public interface ChartColorFormat
  {
    // Methods, properties, and events
    int RGB { [MethodImpl(MethodImplOptions.PreserveSig), DispId(1055)] get; }
  }
}
