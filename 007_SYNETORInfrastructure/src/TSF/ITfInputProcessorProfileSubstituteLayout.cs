/*
 * Declares the TSF query that returns, as a pointer-sized HKL, the keyboard layout substituted for
 * a given text service CLSID, language and profile.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("4FD67194-1002-4513-BFF2-C0DDF6258552")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITfInputProcessorProfileSubstituteLayout
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetSubstituteKeyboardLayout(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		out nint phKL);
}
