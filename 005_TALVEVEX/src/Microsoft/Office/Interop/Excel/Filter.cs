/*
 * Describes one AutoFilter condition: two criteria that can only be read, and an operator that can
 * also be set.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("00024434-0000-0000-C000-000000000046")]
  public interface Filter
  {
    // Methods, properties, and events
    object Criteria1 { [MethodImpl(MethodImplOptions.PreserveSig), DispId(796)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    /// <summary>
    /// Criteria2 has its own DispId (798), separate from Criteria1 (796); both come back as
    /// VARIANTs whose runtime type depends on the filter.
    /// </summary>
    object Criteria2 { [MethodImpl(MethodImplOptions.PreserveSig), DispId(798)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    /// <summary>
    /// Operator is typed as the XlAutoFilterOperator enum, so its values cross the call as
    /// integers.
    /// </summary>
    XlAutoFilterOperator Operator { [MethodImpl(MethodImplOptions.PreserveSig), DispId(797)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(797)] [param: In] set; }
  }
}
