/*
 * Declares a TSF function object for profile utilities: one call re-registers the active profiles,
 * and the other reports through an out BOOL whether a profile exists for a language. Both return
 * raw HRESULTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("A87A8574-A6C1-4E15-99F0-3D3965F548EB")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfFnLangProfileUtil : ITfFunction
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	new HRESULT GetDisplayName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT RegisterActiveProfiles();

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT IsProfileAvailableForLang(
		[In] LangID langid,
		[MarshalAs(UnmanagedType.Bool)] out bool pfAvailable);
}
