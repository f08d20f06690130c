/*
 * Extends the text input processor with ActivateEx, which adds TF_TMAE activation flags to the
 * thread manager and client id.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[Guid("6E4E2102-F9CD-433D-B496-303CE03A6507")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITfTextInputProcessorEx : ITfTextInputProcessor
	{
		/// <summary>
		/// The base methods are redeclared with new so that the COM vtable lists them first, in the
		/// base interface's order.
		/// </summary>
		[PreserveSig]
		new HRESULT Activate([In][MarshalAs(UnmanagedType.Interface)] ITfThreadMgr ptim, [In] uint tid);
		[PreserveSig]
		new HRESULT Deactivate();
		[PreserveSig]
		HRESULT ActivateEx([In][MarshalAs(UnmanagedType.Interface)] ITfThreadMgr ptim, [In] uint tid, [In] TF_TMAE dwFlags);
	}
}
