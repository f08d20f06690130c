/*
 * UI element for a tooltip. It redeclares the four ITfUIElement methods in base order to keep the
 * vtable aligned, then appends GetString.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("52B18B5C-555D-46B2-B00A-FA680144FBDB")]
	public interface ITfToolTipUIElement : ITfUIElement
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
		/// Returns the tooltip text as a BSTR, which the marshaler converts to a managed string.
		/// </summary>
		[PreserveSig]
		HRESULT GetString([MarshalAs(UnmanagedType.BStr)] out string pstr);
	}
}
