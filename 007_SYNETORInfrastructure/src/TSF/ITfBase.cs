using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    // 本目录的声明只作参数传递的 TSF 接口（textstor.h/msctf.h/ctffunc.h/comcat.h 的 IID）。
    // 只声明派生接口以 new 重新声明的成员（按 SDK 的 vtable 顺序）；其余接口无人经由它们调用，不列成员。

    [ComImport, Guid("0FEB7E34-5A60-4356-8EF7-ABDEC2FF7CF8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAnchor
    {
    }

    [ComImport, Guid("0002E000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGUID
    {
    }

    [ComImport, Guid("AA80E7F4-2021-11D2-93E0-0060B067B86E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfDocumentMgr
    {
    }

    [ComImport, Guid("DB593490-098F-11D3-8DF0-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfFunction
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetDisplayName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);
    }

    [ComImport, Guid("101D6610-0990-11D3-8DF0-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfFunctionProvider
    {
    }

    [ComImport, Guid("EA1EA137-19DF-11D7-A6D2-00065B84435C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfUIElement
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetGUID(out Guid pguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT Show([In, MarshalAs(UnmanagedType.Bool)] bool bShow);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsShown([MarshalAs(UnmanagedType.Bool)] out bool pbShow);
    }

    [ComImport, Guid("2433BF8E-0F9B-435C-BA2C-180611978C30"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfContextView
    {
    }

    [ComImport, Guid("E2449660-9542-11D2-BF46-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfProperty
    {
    }

    [ComImport, Guid("6F8A98E4-AAA0-4F15-8C5B-07E0DF0A3DD8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfMenu
    {
    }

    [ComImport, Guid("AA80E803-2021-11D2-93E0-0060B067B86E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfEditSession
    {
    }

    [ComImport, Guid("42D4D099-7C1A-4A89-B836-6C6F22160DF0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfEditRecord
    {
    }

    [ComImport, Guid("20168D64-5A8F-4A5A-B7BD-CFA29F4D0FD9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfComposition
    {
    }

    [ComImport, Guid("F0C0F8DD-CF38-44E1-BB0F-68CF0D551C78"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfContextViews
    {
    }

    [ComImport, Guid("AA80E808-2021-11D2-93E0-0060B067B86E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfDocumentMgrs
    {
    }

    [ComImport, Guid("E4B24DB0-0990-11D3-8DF0-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfFunctionProviders
    {
    }

    [ComImport, Guid("71C6E74D-0F28-11D8-A82A-00065B84435C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfInputProcessorProfiles
    {
    }

    [ComImport, Guid("3D61BF11-AC5F-42C8-A4CB-931BCC28C744"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfLanguageProfiles
    {
    }

    [ComImport, Guid("19188CB0-ACA9-11D2-AFC5-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfProperties
    {
    }

    [ComImport, Guid("F99D3F40-8E32-11D2-BF46-00105A2799B5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfRanges
    {
    }

    [ComImport, Guid("DEFB1926-6C80-4CE8-87D4-D6B72B812BDE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfCandidates
    {
    }

    [ComImport, Guid("56988052-47DA-4A05-911A-E3D941F17145"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumTfLatticeElements
    {
    }
}
