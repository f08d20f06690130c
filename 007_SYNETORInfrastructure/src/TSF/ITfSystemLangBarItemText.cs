/*
 * Sets and reads the display text of a system language bar item.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5C4CE0E5-BA49-4B52-AC6B-3B397B4F701F")]
	public interface ITfSystemLangBarItemText
	{
		/// <summary>
		/// cch, named by SizeParamIndex 1, gives how many characters of pch are marshaled.
		/// </summary>
		[PreserveSig]
		HRESULT SetItemText([In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 1)] char[] pch, [In] uint cch);
		/// <summary>
		/// The text comes back as a BSTR, which the marshaler turns into a managed string.
		/// </summary>
		[PreserveSig]
		HRESULT GetItemText([MarshalAs(UnmanagedType.BStr)] out string pbstrText);
	}
}
