/*
 * Declares the callback TSF invokes when an input processor profile changes activation, with
 * dwFlags telling which way. A managed implementation returns its own HRESULT because PreserveSig
 * stops exceptions being mapped.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("71C6E74E-0F28-11D8-A82A-00065B84435C")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfInputProcessorProfileActivationSink
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT OnActivated(
		[In] TF_PROFILETYPE dwProfileType,
		[In] LangID langid,
		[In] ref Guid clsid,
		[In] ref Guid catid,
		[In] ref Guid guidProfile,
		[In] nint HKL,
		[In] TF_IPSINK_FLAG dwFlags);
}
