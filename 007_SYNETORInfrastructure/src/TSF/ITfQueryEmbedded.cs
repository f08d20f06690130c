/*
 * Declares the single COM method that asks whether content described by a service GUID and a
 * FORMATETC can be inserted. The answer arrives in pfInsertable as a Win32 BOOL, and failures stay
 * in the returned HRESULT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// ITfQueryEmbedded 接口定义
    /// </summary>
    [Guid("0FAB9BDB-D250-4169-84E5-6BE118FDD7A8"), ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfQueryEmbedded
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT QueryInsertEmbedded([In] ref Guid pguidService, [In] ref FORMATETC pformatetc, [MarshalAs(UnmanagedType.Bool)] out bool pfInsertable);
    }
}
