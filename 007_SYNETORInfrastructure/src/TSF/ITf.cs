/*
 * Declares managed views of Text Services Framework COM interfaces so the program can call TSF
 * objects: candidate strings, category and GUID registration, compartments, compositions, the edit
 * context, key events and the context owner. Each interface is IUnknown-based, so the runtime
 * calls methods by vtable slot in declaration order. Every method carries PreserveSig, so the raw
 * HRESULT is the return value and a failure does not become an exception. Interface, BSTR and
 * VARIANT out parameters are converted by the marshaller and are only meaningful after a success
 * HRESULT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// The Guid must equal the native interface ID, because QueryInterface uses it; a different
    /// value makes casts of COM objects to this type fail.
    /// </summary>
    [ComImport, Guid("581F317E-FD9D-443F-B972-ED00467C5D40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCandidateString
    {
        /// <summary>
        /// The BSTR is turned into a managed string and the native copy is freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetString([MarshalAs(UnmanagedType.BStr)] out string pbstr);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetIndex(out uint pnIndex);
    }

    /// <summary>
    /// CoClass lets C# code write new ITfCategoryMgr(), which creates a TF_CategoryMgr object and
    /// casts it to this interface.
    /// </summary>
    [ComImport, Guid("C3ACEFB5-F69D-4905-938F-FCADCF4BE830"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), CoClass(typeof(TF_CategoryMgr))]
    public interface ITfCategoryMgr
    {
        /// <summary>
        /// Methods must stay in this exact order: the runtime maps the nth declared method to the
        /// nth vtable slot after the three IUnknown methods, so moving or removing one calls the
        /// wrong native function.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT RegisterCategory([In] ref Guid rclsid, [In] ref Guid rcatid, [In] ref Guid rguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT UnregisterCategory([In] ref Guid rclsid, [In] ref Guid rcatid, [In] ref Guid rguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumCategoriesInItem([In] ref Guid rguid, [MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumItemsInCategory([In] ref Guid rcatid, [MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT FindClosestCategory([In] ref Guid rguid, out Guid pcatid, [In] IntPtr ppcatidList, [In] uint ulCount);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT RegisterGUIDDescription([In] ref Guid rclsid, [In] ref Guid rguid, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3, ArraySubType = UnmanagedType.U2)] char[] pchDesc, [In] uint cch);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT UnregisterGUIDDescription([In] ref Guid rclsid, [In] ref Guid rguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetGUIDDescription([In] ref Guid rguid, [MarshalAs(UnmanagedType.BStr)] out string pbstrDesc);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT RegisterGUIDDWORD([In] ref Guid rclsid, [In] ref Guid rguid, [In] uint dw);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT UnregisterGUIDDWORD([In] ref Guid rclsid, [In] ref Guid rguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetGUIDDWORD([In] ref Guid rguid, out uint pdw);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT RegisterGUID([In] ref Guid rguid, out uint pguidatom);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetGUID([In] uint guidatom, out Guid pguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT IsEqualTfGuidAtom([In] uint guidatom, [In] ref Guid rguid, [MarshalAs(UnmanagedType.Bool)] out bool pfEqual);
    }

    [ComImport, Guid("45C35144-154E-4797-BED8-D33AE7BF8794"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCleanupContextDurationSink
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnStartCleanupContext();
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnEndCleanupContext();
    }

    [ComImport, Guid("D60A7B49-1B9F-4BE2-B702-47E9DC05DEC3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfClientId
    {
        /// <summary>
        /// Turns a CLSID into a uint client id of the kind passed as tid to SetValue,
        /// ClearCompartment and RequestEditSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetClientId([In] ref Guid rclsid, out uint ptid);
    }

    [ComImport, Guid("BB08F7A9-607A-4384-8623-056892B64371"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCompartment
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT whose type follows the managed
        /// value; for example, an int becomes VT_I4. It is passed by ref because the native
        /// parameter points to the VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT SetValue([In] uint tid, [In, MarshalAs(UnmanagedType.Struct)] ref object pvarValue);
        /// <summary>
        /// The VARIANT comes back as a boxed managed value, and an empty VARIANT yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetValue([MarshalAs(UnmanagedType.Struct)] out object pvarValue);
    }

    [ComImport, Guid("7DCF57AC-18AD-438B-824D-979BFFB74B7C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCompartmentMgr
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetCompartment([In] ref Guid rguid, [MarshalAs(UnmanagedType.Interface)] out ITfCompartment ppcomp);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT ClearCompartment([In] uint tid, [In] ref Guid rguid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumCompartments([MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);
    }

    [ComImport, Guid("A781718C-579A-4B15-A280-32B8577ACC5E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCompositionSink
    {
        /// <summary>
        /// Because of PreserveSig, whatever HRESULT an implementation returns goes to the native
        /// caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnCompositionTerminated([In] uint ecWrite, [In, MarshalAs(UnmanagedType.Interface)] ITfComposition pComposition);
    }

    [ComImport, Guid("D7540241-F9A1-4364-BEFC-DBCD2C4395B7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfCompositionView
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetOwnerClsid(out Guid pclsid);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetRange([MarshalAs(UnmanagedType.Interface)] out ITfRange ppRange);
    }

    [ComImport, Guid("AA80E7FD-2021-11D2-93E0-0060B067B86E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfContext
    {
        /// <summary>
        /// Two results come back: the returned HRESULT covers the request itself, and phrSession
        /// carries the session's own result as a plain int, so both need checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT RequestEditSession([In] uint tid, [In, MarshalAs(UnmanagedType.Interface)] ITfEditSession pes, [In] TF_ES dwFlags, [MarshalAs(UnmanagedType.Error)] out int phrSession);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT InWriteSession([In] uint tid, [MarshalAs(UnmanagedType.Bool)] out bool pfWriteSession);
        /// <summary>
        /// pSelection is [Out] only, so the caller allocates at least ulCount elements and reads
        /// just the first pcFetched entries; for example, ulCount 1 with a one-element array reads
        /// the first selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetSelection([In] uint ec, [In] uint ulIndex, [In] uint ulCount, [Out] TF_SELECTION[] pSelection, [NullAllowed] out uint pcFetched);
        /// <summary>
        /// One TF_SELECTION is passed by reference, so ulCount should be 1 to match the single
        /// struct supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT SetSelection([In] uint ec, [In] uint ulCount, [In] ref TF_SELECTION pSelection);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetStart([In] uint ec, [MarshalAs(UnmanagedType.Interface)] out ITfRange ppStart);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetEnd([In] uint ec, [MarshalAs(UnmanagedType.Interface)] out ITfRange ppEnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetActiveView([MarshalAs(UnmanagedType.Interface)] out ITfContextView ppView);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumViews([MarshalAs(UnmanagedType.Interface)] out IEnumTfContextViews ppEnum);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetStatus(out TS_STATUS pdcs);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetProperty([In] ref Guid guidProp, [MarshalAs(UnmanagedType.Interface)] out ITfProperty ppProp);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetAppProperty([In] ref Guid guidProp, [MarshalAs(UnmanagedType.Interface)] out ITfReadOnlyProperty ppProp);
        /// <summary>
        /// Both property lists are raw pointers with separate counts, so the caller owns their
        /// native memory until the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT TrackProperties([In] IntPtr prgProp, [In] uint cProp, [In] IntPtr prgAppProp, [In] uint cAppProp, [MarshalAs(UnmanagedType.Interface)] out ITfReadOnlyProperty ppProperty);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT EnumProperties([MarshalAs(UnmanagedType.Interface)] out IEnumTfProperties ppEnum);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetDocumentMgr([MarshalAs(UnmanagedType.Interface)] out ITfDocumentMgr ppDm);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT CreateRangeBackup([In] uint ec, [In, MarshalAs(UnmanagedType.Interface)] ITfRange pRange, [MarshalAs(UnmanagedType.Interface)] out ITfRangeBackup ppBackup);
    }

    [ComImport, Guid("0552BA5D-C835-4934-BF50-846AAA67432F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfContextKeyEventSink
    {
        /// <summary>
        /// wParam and lParam use pointer-sized types to match the native WPARAM and LPARAM of the
        /// key message; pfEaten is read as a Win32 BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnKeyDown([In] UIntPtr wParam, [In] IntPtr lParam, [MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnKeyUp([In] UIntPtr wParam, [In] IntPtr lParam, [MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
        /// <summary>
        /// The test variants report through pfEaten whether the key would be eaten, without acting
        /// on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnTestKeyDown([In] UIntPtr wParam, [In] IntPtr lParam, [MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT OnTestKeyUp([In] UIntPtr wParam, [In] IntPtr lParam, [MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
    }

    [ComImport, Guid("AA80E80C-2021-11D2-93E0-0060B067B86E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfContextOwner
    {
        /// <summary>
        /// ptScreen goes by ref because the native method takes a pointer to a POINT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetACPFromPoint([In] ref POINT ptScreen, [In] uint dwFlags, out int pacp);
        /// <summary>
        /// pfClipped tells whether the returned rectangle was cut short of the full text extent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetTextExt([In] int acpStart, [In] int acpEnd, out RECT prc, [MarshalAs(UnmanagedType.Bool)] out bool pfClipped);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetScreenExt(out RECT prc);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetStatus(out TS_STATUS pdcs);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetWnd(out IntPtr phwnd);
        /// <summary>
        /// The attribute value arrives as a VARIANT converted to object, so callers must check its
        /// runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        HRESULT GetAttribute([In] ref Guid rguidAttribute, [MarshalAs(UnmanagedType.Struct)] out object pvarValue);
    }
}
