/*
 * Declares the second thread manager interface. It does not inherit ITfThreadMgr and has no
 * AssociateFocus, so its whole vtable is listed here in native order. Beyond the base operations,
 * it adds flag-based activation, reading the active flags, and pausing or resuming keystroke
 * handling. It shares the TF_ThreadMgr coclass with the other thread manager interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[Guid("0ab198ef-6477-4ee8-8812-6780edb82d5e")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[CoClass(typeof(TF_ThreadMgr))]
	public interface ITfThreadMgr2
	{
		[PreserveSig]
		HRESULT Activate(out uint ptid);
		[PreserveSig]
		HRESULT Deactivate();
		[PreserveSig]
		HRESULT CreateDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdim);
		[PreserveSig]
		HRESULT EnumDocumentMgrs([MarshalAs(UnmanagedType.Interface)] out IEnumTfDocumentMgrs ppEnum);
		[PreserveSig]
		HRESULT GetFocus([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdimFocus);
		[PreserveSig]
		HRESULT SetFocus([In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimFocus);
		[PreserveSig]
		HRESULT IsThreadFocus([MarshalAs(UnmanagedType.Bool)] out bool pfThreadFocus);
		[PreserveSig]
		HRESULT GetFunctionProvider([In] ref Guid clsid, [MarshalAs(UnmanagedType.Interface)] out ITfFunctionProvider ppFuncProv);
		[PreserveSig]
		HRESULT EnumFunctionProviders([MarshalAs(UnmanagedType.Interface)] out IEnumTfFunctionProviders ppEnum);
		[PreserveSig]
		HRESULT GetGlobalCompartment([MarshalAs(UnmanagedType.Interface)] out ITfCompartmentMgr ppCompMgr);
		/// <summary>
		/// ActivateEx works like Activate but takes TF_TMAE flags, and GetActiveFlags reports the
		/// TF_TMF flags in effect.
		/// </summary>
		[PreserveSig]
		HRESULT ActivateEx(out uint ptid, [In] TF_TMAE dwFlags);
		[PreserveSig]
		HRESULT GetActiveFlags(out TF_TMF lpdwFlags);
		/// <summary>
		/// SuspendKeystrokeHandling and ResumeKeystrokeHandling are used as a pair around a period
		/// without keystroke processing.
		/// </summary>
		[PreserveSig]
		HRESULT SuspendKeystrokeHandling();
		[PreserveSig]
		HRESULT ResumeKeystrokeHandling();
	}
}
