/*
 * Sets the icon handle and the tooltip text of a system language bar item.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1E13E9EC-6B33-4D4A-B5EB-8A92F029F356")]
	public interface ITfSystemLangBarItem
	{
		[PreserveSig]
		HRESULT SetIcon([In] IntPtr hIcon);
		/// <summary>
		/// SizeParamIndex 1 makes cch the number of characters the marshaler passes from
		/// pchToolTip.
		/// </summary>
		[PreserveSig]
		HRESULT SetTooltipString([In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 1)] char[] pchToolTip, [In] uint cch);
	}
}
