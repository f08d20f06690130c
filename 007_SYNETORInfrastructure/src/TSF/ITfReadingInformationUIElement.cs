/*
 * Declares the reading-information UI element, which adds reading-string queries to the base UI
 * element contract. The four ITfUIElement members are repeated first with new because COM interop
 * does not inherit base vtable slots. Their order therefore decides which slots GetUpdatedFlags
 * and the later methods occupy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfReadingInformationUIElement 接口定义
    /// </summary>
    [Guid("EA1EA139-19DF-11D7-A6D2-00065B84435C"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfReadingInformationUIElement : ITfUIElement
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out String pbstrDescription);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT GetGUID(out Guid pguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT Show([In, MarshalAs(UnmanagedType.Bool)] bool bShow);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        new HRESULT IsShown([MarshalAs(UnmanagedType.Bool)] out bool pbShow);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetUpdatedFlags(out TF_RIUIE pdwFlags);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetContext([MarshalAs(UnmanagedType.Interface)] out ITfContext ppic);
        /// <summary>
        /// GetString, like GetDescription, receives a BSTR that the marshaller turns into a managed
        /// string. pcchMax and pErrorIndex come back as unsigned values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetString([MarshalAs(UnmanagedType.BStr)] out string pstr);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetMaxReadingStringLength(out uint pcchMax);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetErrorIndex(out uint pErrorIndex);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsVerticalOrderPreferred([MarshalAs(UnmanagedType.Bool)] out bool pfVertical);
    }
}
