/*
 * Declares the Text Services Framework speech UI server COM interface. Because of PreserveSig,
 * each method returns its HRESULT to the caller instead of raising an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    [ComImport]
    [Guid("90E9A944-9244-489F-A78F-DE67AFC013A7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfSpeechUIServer
    {
        [PreserveSig]
        HRESULT Initialize();
        [PreserveSig]
        HRESULT ShowUI([In] int fShow);
        /// <summary>
        /// SizeParamIndex 2 makes the marshaler use cch as the number of UTF-16 characters it
        /// passes from pch.
        /// </summary>
        [PreserveSig]
        HRESULT UpdateBalloon([In] TfLBBalloonStyle style, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 2)] char[] pch, [In] uint cch);
    }
}
