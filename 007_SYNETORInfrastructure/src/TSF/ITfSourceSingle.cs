/*
 * Declares single-sink registration keyed by tid and riid rather than by a cookie.
 * UnadviseSingleSink must therefore be called with the same tid and riid pair that was used when
 * advising.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfSourceSingle 接口定义
    /// </summary>
    [Guid("73131F9C-56A9-49DD-B0EE-D046633F7528"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfSourceSingle
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT AdviseSingleSink([In] UInt32 tid, [In] ref Guid riid, [In, MarshalAs(UnmanagedType.IUnknown)] Object punk);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT UnadviseSingleSink([In] UInt32 tid, [In] ref Guid riid);
    }
}
