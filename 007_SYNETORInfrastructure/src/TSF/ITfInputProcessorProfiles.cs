/*
 * Declares the original TSF profile registry interface, backed by the same
 * TF_InputProcessorProfiles coclass as ITfInputProcessorProfileMgr. A text service is registered
 * by CLSID and then given language profiles. Those profiles can be enabled, made default,
 * activated, described and mapped to a substitute keyboard layout. The current input language can
 * also be read and changed. Every method keeps PreserveSig, so callers inspect the returned
 * HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF;

[ComImport]
[Guid("1F02B6C5-7842-4EE6-8A0B-9A24183A95CA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[CoClass(typeof(TF_InputProcessorProfiles))]
public interface ITfInputProcessorProfiles
{
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT Register([In] ref Guid rclsid);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT Unregister([In] ref Guid rclsid);

	/// <summary>
	/// Index 4 is cchDesc and index 6 is cchFile, counting rclsid as 0. Each char travels as one
	/// 16-bit unit with no ANSI conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT AddLanguageProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchDesc,
		[In] uint cchDesc,
		[In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 6)] char[] pchIconFile,
		[In] uint cchFile,
		[In] uint uIconIndex);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT RemoveLanguageProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile);

	/// <summary>
	/// The IEnumGUID enumerator yields the CLSID of each registered text service.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT EnumInputProcessorInfo([MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetDefaultLanguageProfile(
		[In] LangID langid,
		[In] ref Guid catid,
		out Guid pclsid,
		out Guid pguidProfile);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT SetDefaultLanguageProfile(
		[In] LangID langid,
		[In] ref Guid rclsid,
		[In] ref Guid guidProfiles);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT ActivateLanguageProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfiles);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetActiveLanguageProfile(
		[In] ref Guid rclsid,
		out LangID plangid,
		out Guid pguidProfile);

	/// <summary>
	/// BStr marshaling turns the returned description into a managed string and frees the native
	/// BSTR.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetLanguageProfileDescription(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[MarshalAs(UnmanagedType.BStr)] out string pbstrProfile);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetCurrentLanguage(out LangID plangid);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT ChangeCurrentLanguage([In] LangID langid);

	/// <summary>
	/// ppLangId comes back as a raw pointer to pulCount LangID values allocated with
	/// CoTaskMemAlloc. The caller copies them out and releases the block with
	/// Marshal.FreeCoTaskMem.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT GetLanguageList(out nint ppLangId, out uint pulCount);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT EnumLanguageProfiles([In] LangID langid, [MarshalAs(UnmanagedType.Interface)] out IEnumTfLanguageProfiles ppEnum);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT EnableLanguageProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In, MarshalAs(UnmanagedType.Bool)] bool fEnable);

	/// <summary>
	/// pfEnable is a 4-byte Win32 BOOL, which the marshaler converts to bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT IsEnabledLanguageProfile(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[MarshalAs(UnmanagedType.Bool)] out bool pfEnable);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT EnableLanguageProfileByDefault(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In, MarshalAs(UnmanagedType.Bool)] bool fEnable);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	HRESULT SubstituteKeyboardLayout(
		[In] ref Guid rclsid,
		[In] LangID langid,
		[In] ref Guid guidProfile,
		[In] nint HKL);
}
