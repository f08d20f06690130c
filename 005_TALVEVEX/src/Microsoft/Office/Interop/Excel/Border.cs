/*
 * Exposes one border edge through IDispatch, with color and line style passed as VARIANTs so any
 * VARIANT-compatible value can be assigned.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("00020854-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
  public interface Border
  {
    // Methods, properties, and events
    object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// LineStyle uses DispId 119; because the setter boxes its value into a VARIANT, a value Excel
    /// rejects fails only at call time.
    /// </summary>
    object LineStyle { [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(119)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
  }
}
