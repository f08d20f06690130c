/*
 * Describes Excel's axis-title object to .NET as a late-bound IDispatch interface, so code can
 * read and set the title's orientation and text; the GUID and TypeIdentifier let the runtime treat
 * it as equivalent to any interface with the same GUID.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("0002084A-0000-0000-C000-000000000046"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface AxisTitle
  {
    // Methods, properties, and events
    object Orientation { [MethodImpl(MethodImplOptions.PreserveSig), DispId(134)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(134)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// DispId 138 selects the text member, and the string crosses as a BSTR in both directions.
    /// </summary>
    string Text { [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
  }
}
