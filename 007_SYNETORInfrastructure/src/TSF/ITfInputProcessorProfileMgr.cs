/*
 * Declares the newer TSF profile manager, which activates, deactivates, looks up, enumerates,
 * registers and unregisters input processor profiles. Each profile is identified by profile type,
 * language, CLSID and profile GUID, plus an HKL for keyboard layouts. The CoClass attribute lets
 * code write new ITfInputProcessorProfileMgr() to create the TF_InputProcessorProfiles object.
 * That is the same coclass behind ITfInputProcessorProfiles, so one instance can be cast between
 * the two. All methods return raw HRESULTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("71C6E74C-0F28-11D8-A82A-00065B84435C")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[CoClass(typeof(TF_InputProcessorProfiles))]
public interface ITfInputProcessorProfileMgr
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT ActivateProfile(
		[In] TF_PROFILETYPE dwProfileType,
		[In] LangID langid,
		[In] ref Guid clsid,
		[In] ref Guid guidProfile,
		[In] nint HKL,
		[In] TF_IPPMF dwFlags);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT DeactivateProfile(
		[In] TF_PROFILETYPE dwProfileType,
		[In] LangID langid,
		[In] ref Guid clsid,
		[In] ref Guid guidProfile,
		[In] nint HKL,
		[In] TF_IPPMF dwFlags);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetProfile(
		[In] TF_PROFILETYPE dwProfileType,
		[In] LangID langid,
		[In] ref Guid clsid,
		[In] ref Guid guidProfile,
		[In] nint HKL,
		out TF_INPUTPROCESSORPROFILE pProfile);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT EnumProfiles(
		[In] LangID langid,
		[MarshalAs(UnmanagedType.Interface)] out IEnumTfInputProcessorProfiles ppEnum);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT ReleaseInputProcessor(
		[In] ref Guid rclsid,
		[In] TF_RIP_FLAG dwFlags);

	/// <summary>
	/// SizeParamIndex counts parameters from zero with rclsid at 0, so 4 names cchDesc and 6 names
	/// cchFile. U2 passes each char as one UTF-16 unit.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT RegisterProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchDesc,
		[In] uint cchDesc,
		[In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 6)] char[] pchIconFile,
		[In] uint cchFile,
		[In] uint uIconIndex,
		[In] nint hklSubstitute,
		[In] uint dwPreferredLayout,
		[In, MarshalAs(UnmanagedType.Bool)] bool bEnabledByDefault,
		[In] TF_RP dwFlags);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT UnregisterProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In] TF_URP dwFlags);

	/// <summary>
	/// catid selects the category whose active profile is copied into the out struct.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetActiveProfile([In] ref Guid catid, out TF_INPUTPROCESSORPROFILE pProfile);
}
