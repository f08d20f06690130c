/*
 * Declares read access to a text property: its type GUID, an enumerator over the ranges it covers,
 * its value at a given range and its owning context. Each failure is reported as an HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfReadOnlyProperty 接口定义
    /// </summary>
    [Guid("17D49A3D-F8B8-4B2F-B254-52319DD64C53"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfReadOnlyProperty
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetType(out Guid pguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumRanges([In] UInt32 ec, [MarshalAs(UnmanagedType.Interface)]out IEnumTfRanges ppEnum, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pTargetRange);
        /// <summary>
        /// The value arrives as a VARIANT through UnmanagedType.Struct and is surfaced as a managed
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetValue([In] UInt32 ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRange,[MarshalAs(UnmanagedType.Struct)]out Object pvarValue);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetContext([MarshalAs(UnmanagedType.Interface)]out ITfContext ppContext);
    }
}
