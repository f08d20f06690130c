/*
 * Sink that TSF calls when a context's status changes. It receives the context and the status
 * flags as a raw uint.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("6B7D8D73-B267-4F69-B32E-1CA321CE4F45")]
    public interface ITfStatusSink
    {
        [PreserveSig]
        HRESULT OnStatusChange([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic, [In] uint dwFlags);
    }
}
