/*
 * Declares the core TSF thread manager COM interface. Through it a client activates TSF for a
 * thread, creates and enumerates document managers, and moves focus between them. It also looks up
 * function providers by CLSID and reaches the global compartment manager. Every method returns its
 * HRESULT unchanged, so callers must check it themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	/// <summary>
	/// Because of the CoClass attribute, C# code can write new ITfThreadMgr() to create a
	/// TF_ThreadMgr instance. The methods must stay in the native vtable order.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("AA80E801-2021-11D2-93E0-0060B067B86E")]
	[CoClass(typeof(TF_ThreadMgr))]
	public interface ITfThreadMgr
	{
		/// <summary>
		/// Activate returns the client id in ptid. Callers pair each Activate with a later
		/// Deactivate.
		/// </summary>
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
		/// <summary>
		/// Binds pdimNew to the window hwnd and returns, in ppdimPrev, the document manager that
		/// was bound before.
		/// </summary>
		[PreserveSig]
		HRESULT AssociateFocus([In] IntPtr hwnd, [In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimNew, [MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdimPrev);
		[PreserveSig]
		HRESULT IsThreadFocus([MarshalAs(UnmanagedType.Bool)] out bool pfThreadFocus);
		[PreserveSig]
		HRESULT GetFunctionProvider([In] ref Guid clsid, [MarshalAs(UnmanagedType.Interface)] out ITfFunctionProvider ppFuncProv);
		[PreserveSig]
		HRESULT EnumFunctionProviders([MarshalAs(UnmanagedType.Interface)] out IEnumTfFunctionProviders ppEnum);
		[PreserveSig]
		HRESULT GetGlobalCompartment([MarshalAs(UnmanagedType.Interface)] out ITfCompartmentMgr ppCompMgr);
	}
}
