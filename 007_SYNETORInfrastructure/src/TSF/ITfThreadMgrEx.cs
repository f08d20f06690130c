/*
 * Extends ITfThreadMgr with flag-based activation and with reading the active flags. .NET builds a
 * derived COM interface's vtable only from its own declarations. For that reason every base method
 * is redeclared with new, in the base order, before the two additions. Removing or reordering any
 * of these lines would shift the vtable slots, so calls would reach the wrong native methods.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[Guid("3E90ADE3-7594-4CB0-BB58-69628F5F458C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[CoClass(typeof(TF_ThreadMgr))]
	public interface ITfThreadMgrEx : ITfThreadMgr
	{
		[PreserveSig]
		new HRESULT Activate(out uint ptid);
		[PreserveSig]
		new HRESULT Deactivate();
		[PreserveSig]
		new HRESULT CreateDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdim);
		[PreserveSig]
		new HRESULT EnumDocumentMgrs([MarshalAs(UnmanagedType.Interface)] out IEnumTfDocumentMgrs ppEnum);
		[PreserveSig]
		new HRESULT GetFocus([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdimFocus);
		[PreserveSig]
		new HRESULT SetFocus([In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimFocus);
		[PreserveSig]
		new HRESULT AssociateFocus([In] IntPtr hwnd, [In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimNew, [MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdimPrev);
		[PreserveSig]
		new HRESULT IsThreadFocus([MarshalAs(UnmanagedType.Bool)] out bool pfThreadFocus);
		[PreserveSig]
		new HRESULT GetFunctionProvider([In] ref Guid clsid, [MarshalAs(UnmanagedType.Interface)] out ITfFunctionProvider ppFuncProv);
		[PreserveSig]
		new HRESULT EnumFunctionProviders([MarshalAs(UnmanagedType.Interface)] out IEnumTfFunctionProviders ppEnum);
		[PreserveSig]
		new HRESULT GetGlobalCompartment([MarshalAs(UnmanagedType.Interface)] out ITfCompartmentMgr ppCompMgr);
		/// <summary>
		/// ActivateEx takes TF_TMAE flags and returns the client id in ptid, like Activate does.
		/// </summary>
		[PreserveSig]
		HRESULT ActivateEx(out uint ptid, [In] TF_TMAE dwFlags);
		[PreserveSig]
		HRESULT GetActiveFlags(out TF_TMF lpdwFlags);
	}
}
