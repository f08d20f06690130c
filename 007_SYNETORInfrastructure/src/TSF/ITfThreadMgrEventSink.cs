/*
 * Sink through which the thread manager reports several events: document managers being
 * initialized or uninitialized, focus moving between document managers, and contexts pushed onto
 * or popped from a document manager's stack.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("AA80E80E-2021-11D2-93E0-0060B067B86E")]
	public interface ITfThreadMgrEventSink
	{
		[PreserveSig]
		HRESULT OnInitDocumentMgr([In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdim);
		[PreserveSig]
		HRESULT OnUninitDocumentMgr([In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdim);
		/// <summary>
		/// pdimPrevFocus is the document manager that had focus before pdimFocus received it.
		/// </summary>
		[PreserveSig]
		HRESULT OnSetFocus([In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimFocus, [In][MarshalAs(UnmanagedType.Interface)] ITfDocumentMgr pdimPrevFocus);
		[PreserveSig]
		HRESULT OnPushContext([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic);
		[PreserveSig]
		HRESULT OnPopContext([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic);
	}
}
