/*
 * Declares a TSF function object for reconversion. A caller asks which range can be reconverted,
 * then fetches a candidate list for it or reconverts it directly, and reads each HRESULT itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("4CEA93C0-0A58-11D3-8DF0-00105A2799B5")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfFnReconversion : ITfFunction
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	new HRESULT GetDisplayName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);

	/// <summary>
	/// ppNewRange is ref rather than out, so the caller's value is marshaled in and the callee's
	/// result is marshaled back.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT QueryRange(
		[In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange,
		[In][Out][MarshalAs(UnmanagedType.Interface)] ref ITfRange ppNewRange,
		[MarshalAs(UnmanagedType.Bool)] out bool pfConvertable);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetReconversion(
		[In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange,
		[MarshalAs(UnmanagedType.Interface)] out ITfCandidateList ppCandList);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT Reconvert([In][MarshalAs(UnmanagedType.Interface)] ITfRange pRange);
}
