/*
 * Groups the border, font and interior formatting of one target into three read-only getters, each
 * returning its own COM object.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000244C2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
  public interface DisplayFormat
  {
    // Methods, properties, and events
    Borders Borders { [MethodImpl(MethodImplOptions.PreserveSig), DispId(435)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Font and Interior are separate objects; setting values on them goes through their own
    /// interfaces.
    /// </summary>
    Font Font { [MethodImpl(MethodImplOptions.PreserveSig), DispId(146)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    Interior Interior { [MethodImpl(MethodImplOptions.PreserveSig), DispId(129)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
