/*
 * Entry point of a text service. TSF calls Activate with its thread manager and client id, and
 * later calls Deactivate.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("AA80E7F7-2021-11D2-93E0-0060B067B86E")]
	public interface ITfTextInputProcessor
	{
		[PreserveSig]
		HRESULT Activate([In][MarshalAs(UnmanagedType.Interface)] ITfThreadMgr ptim, [In] uint tid);
		[PreserveSig]
		HRESULT Deactivate();
	}
}
