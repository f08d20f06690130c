/*
 * Declares the COM call that writes a saved range state back into pRange under ec. The result
 * comes back as an HRESULT instead of an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfRangeBackup 接口定义
    /// </summary>
    [Guid("463A506D-6992-49D2-9B88-93D55E70BB16"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfRangeBackup
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Restore([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRange);
    }
}
