/*
 * Callback for a system language bar item. InitMenu lets the sink fill the supplied ITfMenu, and
 * OnMenuSelect reports the wID of the chosen item.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1449D9AB-13CF-4687-AA3E-8D8B18574396")]
	public interface ITfSystemLangBarItemSink
	{
		[PreserveSig]
		HRESULT InitMenu([In][MarshalAs(UnmanagedType.Interface)] ITfMenu pMenu);
		[PreserveSig]
		HRESULT OnMenuSelect([In] uint wID);
	}
}
