/*
 * Declares the COM contract for a property store that holds a value for a span of text and is
 * asked what to do when that text changes, is shrunk, split or copied, or is persisted.
 * PreserveSig on every method returns failures as HRESULT values instead of throwing. The runtime
 * maps methods to vtable slots by position, so their order must match the native interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfPropertyStore 接口定义
    /// </summary>
    [Guid("6834B120-88CB-11D2-BF45-00105A2799B5"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfPropertyStore
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetType(out Guid pguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetDataType(out UInt32 pdwReserved);
        /// <summary>
        /// UnmanagedType.Struct marshals the out value as a VARIANT, so it arrives as a boxed
        /// managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetData([MarshalAs(UnmanagedType.Struct)] out Object pvarValue);
        /// <summary>
        /// pfAccept, like pfFree below, is marshalled through UnmanagedType.Bool as a 4-byte Win32
        /// BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnTextUpdated([In] UInt32 dwFlags, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRangeNew, [MarshalAs(UnmanagedType.Bool)] out bool pfAccept);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Shrink([In, MarshalAs(UnmanagedType.Interface)] ITfRange pRangeNew, [MarshalAs(UnmanagedType.Bool)] out bool pfFree);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Divide([In, MarshalAs(UnmanagedType.Interface)] ITfRange pRangeThis, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRangeNew, [MarshalAs(UnmanagedType.Interface)] out ITfPropertyStore ppPropStore);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Clone([MarshalAs(UnmanagedType.Interface)] out ITfPropertyStore pPropStore);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetPropertyRangeCreator(out Guid pclsid);
        /// <summary>
        /// Serialize writes into a System.Runtime.InteropServices.ComTypes IStream and reports the
        /// number of bytes written in pcb.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Serialize([In, MarshalAs(UnmanagedType.Interface)] IStream pStream, out UInt32 pcb);
    }
}
