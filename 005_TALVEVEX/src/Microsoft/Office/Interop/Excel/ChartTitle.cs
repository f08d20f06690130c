/*
 * Lets code set a chart title's text or formula, move it vertically, read its height and reach its
 * formatting. Top and Height are both doubles, so the title's bottom edge can be computed as Top
 * plus Height.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, TypeIdentifier, Guid("00020849-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ChartTitle
  {
    // Methods, properties, and events
    string Text { [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    double Top { [MethodImpl(MethodImplOptions.PreserveSig), DispId(126)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(126)] [param: In] set; }
    /// <summary>
    /// Format returns a ChartFormat, the route to the title's line and text-frame settings.
    /// </summary>
    ChartFormat Format { [MethodImpl(MethodImplOptions.PreserveSig), DispId(116)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Height has no setter, so of these two only Top can reposition the title.
    /// </summary>
    double Height { [MethodImpl(MethodImplOptions.PreserveSig), DispId(123)] get; }
    /// <summary>
    /// FormulaLocal (DispId 263) is a separate BSTR property from Text (DispId 138).
    /// </summary>
    string FormulaLocal { [MethodImpl(MethodImplOptions.PreserveSig), DispId(263)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(263)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
  }
}
