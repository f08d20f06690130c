/*
 * Exposes a font's bold flag, color, name and size as VARIANT-typed properties. Reads come back as
 * boxed values that callers must cast, and writes accept any boxed value, with type mismatches
 * surfacing only when Excel handles the call.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, TypeIdentifier, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Font
  {
    // Methods, properties, and events
    object Bold { [MethodImpl(MethodImplOptions.PreserveSig), DispId(96)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(96)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// Color uses DispId 99, the same as Border.Color and FormatColor.Color.
    /// </summary>
    object Color { [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(99)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// Name is object rather than string, so assigning a string boxes it into a VARIANT holding a
    /// BSTR.
    /// </summary>
    object Name { [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    /// <summary>
    /// Size is also a VARIANT; a number is boxed when set and must be unboxed after a read.
    /// </summary>
    object Size { [MethodImpl(MethodImplOptions.PreserveSig), DispId(104)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(104)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
  }
}
