/*
 * Sink notified when a transitory extension's text changes. The result and composition ranges can
 * be read under the ecReadOnly cookie.
 */
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("A615096F-1C57-4813-8A15-55EE6E5A839C")]
	public interface ITfTransitoryExtensionSink
	{
		/// <summary>
		/// pfDeleteResultRange is an out flag that the sink sets to report whether the result range
		/// should be deleted.
		/// </summary>
		[PreserveSig]
		HRESULT OnTransitoryExtensionUpdated([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic, [In] uint ecReadOnly, [In][MarshalAs(UnmanagedType.Interface)] ITfRange pResultRange, [In][MarshalAs(UnmanagedType.Interface)] ITfRange pCompositionRange, [MarshalAs(UnmanagedType.Bool)] out bool pfDeleteResultRange);
	}
}
