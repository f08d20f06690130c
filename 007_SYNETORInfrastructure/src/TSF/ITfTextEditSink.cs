/*
 * Sink that TSF calls after an edit session ends. It receives the context, a read-only edit cookie
 * and a record of the edits.
 */
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8127D409-CCD3-4683-967A-B43D5B482BF7")]
	public interface ITfTextEditSink
	{
		[PreserveSig]
		HRESULT OnEndEdit([In, MarshalAs(UnmanagedType.Interface)] ITfContext pic, [In] uint ecReadOnly, [In][MarshalAs(UnmanagedType.Interface)] ITfEditRecord pEditRecord);
	}
}
