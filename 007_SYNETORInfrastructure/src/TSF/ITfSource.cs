/*
 * Declares how a sink object is registered for the notification interface named by riid. The
 * pdwCookie returned by AdviseSink is the only value UnadviseSink accepts, so it must be kept
 * until the sink is unregistered.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfSource 接口定义
    /// </summary>
    [Guid("4EA48A35-60AE-446F-8FD6-E6A8D82459F7"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfSource
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT AdviseSink([In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] Object punk, out UInt32 pdwCookie);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT UnadviseSink([In] UInt32 dwCookie);
    }
}
