/*
 * UI element for a transitory extension. The four base ITfUIElement methods come first so the
 * vtable matches, and GetDocumentMgr is appended after them.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("858F956A-972F-42A2-A2F2-0321E1ABE209")]
	public interface ITfTransitoryExtensionUIElement : ITfUIElement
	{
		[PreserveSig]
		new HRESULT GetDescription([MarshalAs(UnmanagedType.BStr)] out string pbstrDescription);
		[PreserveSig]
		new HRESULT GetGUID(out Guid pguid);
		[PreserveSig]
		new HRESULT Show([In][MarshalAs(UnmanagedType.Bool)] bool bShow);
		[PreserveSig]
		new HRESULT IsShown([MarshalAs(UnmanagedType.Bool)] out bool pbShow);
		/// <summary>
		/// Returns the document manager that belongs to the transitory extension.
		/// </summary>
		[PreserveSig]
		HRESULT GetDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppdim);
	}
}
