/*
 * Holds a single color value that is read and written as a VARIANT.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Color is looked up through DispId 99 when called, so any boxed value passes until Excel checks
  /// it.
  /// </summary>
  [ComImport, TypeIdentifier, Guid("00024491-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface FormatColor
  {
    // Methods, properties, and events
    object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
  }
}
