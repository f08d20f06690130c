/*
 * Wraps a cell comment, letting code show or hide it and read or change its text through a single
 * Text method.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00024427-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Comment
  {
    // Methods, properties, and events
    bool Visible { [MethodImpl(MethodImplOptions.PreserveSig), DispId(558)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(558)] [param: In] set; }
    /// <summary>
    /// Each omitted argument is sent as a missing VARIANT; the call returns the comment text as a
    /// BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)] [return: MarshalAs(UnmanagedType.BStr)]
    string Text([In, Optional, MarshalAs(UnmanagedType.Struct)] object Text, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Overwrite);
  }
}
