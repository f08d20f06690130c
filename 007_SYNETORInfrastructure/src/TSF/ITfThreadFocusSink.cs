/*
 * Sink that TSF notifies when the calling thread gains or loses focus.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C0F1DB0C-3A20-405C-A303-96B6010A885F")]
	public interface ITfThreadFocusSink
	{
		[PreserveSig]
		HRESULT OnSetThreadFocus();
		[PreserveSig]
		HRESULT OnKillThreadFocus();
	}
}
