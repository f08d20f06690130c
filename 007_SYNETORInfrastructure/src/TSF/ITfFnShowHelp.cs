/*
 * Declares a TSF function object that shows help for a text service, owned by the parent window
 * whose handle is passed as a pointer-sized value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("5AB1D30C-094D-4C29-8EA5-0BF59BE87BF3")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfFnShowHelp : ITfFunction
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	new HRESULT GetDisplayName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT Show([In] nint hwndParent);
}
