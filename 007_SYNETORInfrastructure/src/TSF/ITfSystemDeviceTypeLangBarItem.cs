/*
 * Lets a caller set or read the icon mode of a system device-type language bar item, using
 * TF_DTLBI flags in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("45672EB9-9059-46A2-838D-4530355F6A77")]
	public interface ITfSystemDeviceTypeLangBarItem
	{
		[PreserveSig]
		HRESULT SetIconMode([In] TF_DTLBI dwFlags);
		[PreserveSig]
		HRESULT GetIconMode(out TF_DTLBI pdwFlags);
	}
}
