/*
 * Declares the managed view of a COM function object that a text service exposes for
 * language-model work. Callers ask it which range and language it accepts, fetch or run
 * reconversion, route keys through it and invoke functions by GUID. Every method keeps
 * PreserveSig, so failures arrive as HRESULT values rather than exceptions, and the caller must
 * check them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("7AFBF8E7-AC4B-4082-B058-890899D3A010")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfFnLMProcessor : ITfFunction
{
	/// <summary>
	/// Redeclared first so that its vtable slot follows IUnknown, as it does in ITfFunction,
	/// because COM interop lays out only the members declared on this interface.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	new HRESULT GetDisplayName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT QueryRange(
		[In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange,
		[MarshalAs(UnmanagedType.Interface)] out ITfRange ppNewRange,
		[MarshalAs(UnmanagedType.Bool)] out bool pfAccepted);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT QueryLangID([In] LangID langid, [MarshalAs(UnmanagedType.Bool)] out bool pfAccepted);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetReconversion(
		[In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange,
		[MarshalAs(UnmanagedType.Interface)] out ITfCandidateList ppCandList);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT Reconvert([In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT QueryKey(
		[In] int fUp,
		[In] nuint vKey,
		[In] nint lparamKeydata,
		[MarshalAs(UnmanagedType.Bool)] out bool pfInterested);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT InvokeKey([In] int fUp, [In] nuint vKey, [In] nint lparamKeydata);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT InvokeFunc([In][MarshalAs(UnmanagedType.Interface)] ITfContext pic, [In] ref Guid refguidFunc);
}
