/*
 * Sink called when the layout of a context view changes. lcode tells whether the view was created,
 * changed or destroyed.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2AF2D06A-DD5B-4927-A0B4-54F19C91FADE")]
	public interface ITfTextLayoutSink
	{
		[PreserveSig]
		HRESULT OnLayoutChange([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic, [In] TfLayoutCode lcode, [In][MarshalAs(UnmanagedType.Interface)] ITfContextView pView);
	}
}
