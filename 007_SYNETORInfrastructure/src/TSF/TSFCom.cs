/*
 * Declares managed views of Windows Text Services Framework COM interfaces. With them the program
 * can receive key events from the keystroke manager, handle language bar notifications, register
 * and manage input processor profiles, read input scopes and insert text at the selection. Every
 * method carries PreserveSig, so a failure comes back as an HRESULT value rather than an
 * exception, and each caller has to check it. For these IUnknown-based ComImport interfaces, the
 * order of members is the vtable order. Reordering, removing or inserting a member shifts every
 * later slot and sends calls to the wrong native method.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SYNETOR.Infrastructure.TSF
{
    #region COM Interfaces

    /// <summary>
    /// 键盘事件接收器接口
    /// </summary>
    [ComImport]
    [Guid("AA80E7F5-2021-11D2-93E0-0060B067B86E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfKeyEventSink
    {
        /// <summary>
        /// 获取焦点
        /// </summary>
        [PreserveSig]
        HRESULT OnSetFocus([In] int fForeground);

        /// <summary>
        /// 测试按键
        /// </summary>
        [PreserveSig]
        HRESULT OnTestKeyDown(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Counterpart of OnTestKeyDown for a key release. pfEaten is marshalled as a four-byte
        /// Win32 BOOL, so any nonzero native value reads as true.
        /// </summary>
        [PreserveSig]
        HRESULT OnTestKeyUp(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// 按键事件
        /// </summary>
        [PreserveSig]
        HRESULT OnKeyDown(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Counterpart of OnKeyDown for a key release. wParam and lParam are UIntPtr and IntPtr so
        /// they match pointer width in both 32-bit and 64-bit processes.
        /// </summary>
        [PreserveSig]
        HRESULT OnKeyUp(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// 预定义键按下事件，比如切换输入法
        /// </summary>
        [PreserveSig]
        HRESULT OnPreservedKey(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] ref Guid rguid,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
    }

    /// <summary>
    /// 键盘追踪事件接口
    /// </summary>
    [ComImport]
    [Guid("1CD4C13B-1C36-4191-A70A-7F3E611F367D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfKeyTraceEventSink
    {
        /// <summary>
        /// 追踪按下
        /// </summary>
        [PreserveSig]
        HRESULT OnKeyTraceDown(
            [In] UIntPtr wParam,
            [In] IntPtr lParam);

        /// <summary>
        /// 追踪按上
        /// </summary>
        [PreserveSig]
        HRESULT OnKeyTraceUp(
            [In] UIntPtr wParam,
            [In] IntPtr lParam);
    }

    /// <summary>
    /// 键盘管理器接口
    /// </summary>
    [ComImport]
    [Guid("aa80e7f0-2021-11d2-93e0-0060b067b86e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfKeystrokeMgr
    {
        /// <summary>
        /// Registers pSink for key events under the client id tid. fForeground is an int used as a
        /// BOOL, where nonzero asks for foreground status.
        /// </summary>
        [PreserveSig]
        HRESULT AdviseKeyEventSink(
            [In] uint tid,
            [In][MarshalAs(UnmanagedType.Interface)] ITfKeyEventSink pSink,
            [In] int fForeground);

        /// <summary>
        /// Takes the same tid that was passed to AdviseKeyEventSink; the sink object itself is not
        /// passed again.
        /// </summary>
        [PreserveSig]
        HRESULT UnadviseKeyEventSink([In] uint tid);

        /// <summary>
        /// Writes the class id of the current foreground key-event owner into pclsid. Check the
        /// HRESULT before reading it.
        /// </summary>
        [PreserveSig]
        HRESULT GetForeground(out Guid pclsid);

        /// <summary>
        /// Asks whether a key-down would be eaten, without delivering it; the answer comes back
        /// through pfEaten.
        /// </summary>
        [PreserveSig]
        HRESULT TestKeyDown(
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Same query as TestKeyDown for a key release.
        /// </summary>
        [PreserveSig]
        HRESULT TestKeyUp(
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Delivers a key-down through the manager; pfEaten reports whether a sink consumed it.
        /// </summary>
        [PreserveSig]
        HRESULT KeyDown(
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Delivers a key release the same way KeyDown does.
        /// </summary>
        [PreserveSig]
        HRESULT KeyUp(
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// Returns through pguid the GUID that a preserved key combination is registered under for
        /// context pic. pprekey is passed by ref, so the marshaller hands native code a pointer to
        /// the caller's struct.
        /// </summary>
        [PreserveSig]
        HRESULT GetPreservedKey(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] ref TF_PRESERVEDKEY pprekey,
            out Guid pguid);

        /// <summary>
        /// Reports through pfRegistered whether the key in pprekey is preserved under rguid.
        /// </summary>
        [PreserveSig]
        HRESULT IsPreservedKey(
            [In] ref Guid rguid,
            [In] ref TF_PRESERVEDKEY pprekey,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfRegistered);

        /// <summary>
        /// Registers a preserved key under rguid for client tid. SizeParamIndex = 4 makes cchDesc
        /// the element count of pchDesc, and U2 sends each char as one UTF-16 unit. For example, a
        /// six-letter description goes as char[6] with cchDesc 6, and no terminator is appended.
        /// </summary>
        [PreserveSig]
        HRESULT PreserveKey(
            [In] uint tid,
            [In] ref Guid rguid,
            [In] ref TF_PRESERVEDKEY prekey,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchDesc,
            [In] uint cchDesc);

        /// <summary>
        /// Removes the binding of the key in pprekey from rguid.
        /// </summary>
        [PreserveSig]
        HRESULT UnpreserveKey(
            [In] ref Guid rguid,
            [In] ref TF_PRESERVEDKEY pprekey);

        /// <summary>
        /// SizeParamIndex = 2 ties the pchDesc length to cchDesc, so the array and the count must
        /// agree.
        /// </summary>
        [PreserveSig]
        HRESULT SetPreservedKeyDescription(
            [In] ref Guid rguid,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 2)] char[] pchDesc,
            [In] uint cchDesc);

        /// <summary>
        /// The BSTR is converted to a managed string by the marshaller, so the caller never handles
        /// native string memory.
        /// </summary>
        [PreserveSig]
        HRESULT GetPreservedKeyDescription(
            [In] ref Guid rguid,
            [Out][MarshalAs(UnmanagedType.BStr)] out string pbstrDesc);

        /// <summary>
        /// Fires the preserved key registered under rguid as if it had been pressed in context pic.
        /// </summary>
        [PreserveSig]
        HRESULT SimulatePreservedKey(
            [In][MarshalAs(UnmanagedType.Interface)] ITfContext pic,
            [In] ref Guid rguid,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);
    }

    /// <summary>
    /// 可集成的候选人列表UI元素
    /// </summary>
    [ComImport]
    [Guid("C7A6F54F-B180-416F-B2BF-7BF2E4683D7B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfIntegratableCandidateListUIElement
    {
        /// <summary>
        /// The style GUID goes by ref, so a local Guid variable is needed rather than a literal.
        /// </summary>
        [PreserveSig]
        HRESULT SetIntegrationStyle([In] ref Guid guidIntegrationStyle);

        /// <summary>
        /// Returns the selection style enum by value through the out parameter.
        /// </summary>
        [PreserveSig]
        HRESULT GetSelectionStyle(out TfIntegratableCandidateListSelectionStyle ptfSelectionStyle);

        /// <summary>
        /// Lets the candidate list element handle a key directly, with the same wParam and lParam
        /// shape as the key sink.
        /// </summary>
        [PreserveSig]
        HRESULT OnKeyDown(
            [In] UIntPtr wParam,
            [In] IntPtr lParam,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEaten);

        /// <summary>
        /// pfShow tells whether the list displays numbers next to the candidates.
        /// </summary>
        [PreserveSig]
        HRESULT ShowCandidateNumbers([Out][MarshalAs(UnmanagedType.Bool)] out bool pfShow);

        /// <summary>
        /// Takes no arguments; only the HRESULT reports the outcome.
        /// </summary>
        [PreserveSig]
        HRESULT FinalizeExactCompositionString();
    }

    /// <summary>
    /// 语言栏事件接收器
    /// </summary>
    [ComImport]
    [Guid("18A4E900-E0AE-11D2-AFDD-00105A2799B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfLangBarEventSink
    {
        /// <summary>
        /// dwThreadId is a Win32 thread id, passed as a 32-bit unsigned value.
        /// </summary>
        [PreserveSig]
        HRESULT OnSetFocus([In] uint dwThreadId);

        /// <summary>
        /// Marked Obsolete, but it stays declared because removing it would shift the vtable slots
        /// of every method below it.
        /// </summary>
        [PreserveSig]
        [Obsolete]
        HRESULT OnThreadTerminate([In] uint dwThreadId);

        /// <summary>
        /// Reports through the thread id that a thread's language bar items changed.
        /// </summary>
        [PreserveSig]
        HRESULT OnThreadItemChange([In] uint dwThreadId);

        /// <summary>
        /// Obsolete, but kept to hold its slot. Its wParam is a 32-bit uint here, unlike the
        /// pointer-sized wParam used by the key sinks.
        /// </summary>
        [PreserveSig]
        [Obsolete]
        HRESULT OnModalInput(
            [In] uint dwThreadId,
            [In] uint uMsg,
            [In] uint wParam,
            [In] IntPtr lParam);

        /// <summary>
        /// dwFlags is the TF_SFT enum, passed as its underlying value.
        /// </summary>
        [PreserveSig]
        HRESULT ShowFloating([In] TF_SFT dwFlags);

        /// <summary>
        /// Obsolete slot kept for layout. prc receives a RECT by value.
        /// </summary>
        [PreserveSig]
        [Obsolete]
        HRESULT GetItemFloatingRect(
            [In] uint dwThreadId,
            [In] ref Guid rguid,
            out RECT prc);
    }

    /// <summary>
    /// 语言栏项接口
    /// </summary>
    [ComImport]
    [Guid("73540D69-EDEB-4EE9-96C9-23AA30B25916")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfLangBarItem
    {
        /// <summary>
        /// Fills a TF_LANGBARITEMINFO struct. Its managed layout has to match the native one for
        /// the copy to be correct.
        /// </summary>
        [PreserveSig]
        HRESULT GetInfo(out TF_LANGBARITEMINFO pInfo);

        /// <summary>
        /// The status flags arrive as the TF_LBI_STATUS enum.
        /// </summary>
        [PreserveSig]
        HRESULT GetStatus(out TF_LBI_STATUS pdwStatus);

        /// <summary>
        /// fShow is an int used as a BOOL; zero hides the item.
        /// </summary>
        [PreserveSig]
        HRESULT Show([In] int fShow);

        /// <summary>
        /// The BSTR tooltip is converted and freed by the marshaller.
        /// </summary>
        [PreserveSig]
        HRESULT GetTooltipString([MarshalAs(UnmanagedType.BStr)] out string pbstrToolTip);
    }

    /// <summary>
    /// 扩展的输入处理管理器接口
    /// </summary>
    [ComImport]
    [Guid("892F230F-FE00-4A41-A98E-FCD6DE0D35EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [CoClass(typeof(TF_InputProcessorProfiles))]
    public interface ITfInputProcessorProfilesEx : ITfInputProcessorProfiles
    {
        /// <summary>
        /// The CoClass attribute lets C# code write new ITfInputProcessorProfilesEx() and receive a
        /// TF_InputProcessorProfiles instance through this interface. Register takes the text
        /// service class id by ref.
        /// </summary>
        [PreserveSig]
        HRESULT Register([In] ref Guid rclsid);

        [PreserveSig]
        HRESULT Unregister([In] ref Guid rclsid);

        /// <summary>
        /// The new redeclarations keep the inherited methods in their slots within this interface's
        /// vtable. Interop does not place base ComImport members ahead of derived ones by itself.
        /// Here indexes 4 and 6 bind cchDesc and cchFile to their arrays.
        /// </summary>
        [PreserveSig]
        new HRESULT AddLanguageProfile(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchDesc,
            [In] uint cchDesc,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 6)] char[] pchIconFile,
            [In] uint cchFile,
            [In] uint uIconIndex);

        /// <summary>
        /// Removes one profile, which is identified by class id, language and profile GUID
        /// together.
        /// </summary>
        [PreserveSig]
        new HRESULT RemoveLanguageProfile(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile);

        /// <summary>
        /// Returns a GUID enumerator; callers walk it through IEnumGUID.
        /// </summary>
        [PreserveSig]
        new HRESULT EnumInputProcessorInfo([Out][MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);

        /// <summary>
        /// catid selects the category, and both the class id and the profile GUID come back as out
        /// values.
        /// </summary>
        [PreserveSig]
        new HRESULT GetDefaultLanguageProfile(
            [In] LangID langid,
            [In] ref Guid catid,
            out Guid pclsid,
            out Guid pguidProfile);

        /// <summary>
        /// Takes the same class id, language and profile triple used to identify a profile
        /// elsewhere in this interface.
        /// </summary>
        [PreserveSig]
        new HRESULT SetDefaultLanguageProfile(
            [In] LangID langid,
            [In] ref Guid rclsid,
            [In] ref Guid guidProfiles);

        /// <summary>
        /// Activates the profile given by the same class id, language and profile triple.
        /// </summary>
        [PreserveSig]
        new HRESULT ActivateLanguageProfile(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfiles);

        /// <summary>
        /// The class id goes in by ref, and the active language and profile come out.
        /// </summary>
        [PreserveSig]
        new HRESULT GetActiveLanguageProfile(
            [In] ref Guid rclsid,
            out LangID plangid,
            out Guid pguidProfile);

        /// <summary>
        /// Returns the description as a marshalled BSTR.
        /// </summary>
        [PreserveSig]
        new HRESULT GetLanguageProfileDescription(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [Out][MarshalAs(UnmanagedType.BStr)] out string pbstrProfile);

        /// <summary>
        /// Writes the current language into plangid.
        /// </summary>
        [PreserveSig]
        new HRESULT GetCurrentLanguage(out LangID plangid);

        /// <summary>
        /// Takes the new language as a LangID value.
        /// </summary>
        [PreserveSig]
        new HRESULT ChangeCurrentLanguage([In] LangID langid);

        /// <summary>
        /// ppLangId is a raw IntPtr, so nothing is marshalled. The caller passes the address of a
        /// pointer-sized slot and then reads pulCount LangID entries from the array it receives.
        /// </summary>
        [PreserveSig]
        new HRESULT GetLanguageList(
            [Out] IntPtr ppLangId,
            out uint pulCount);

        /// <summary>
        /// Enumerates the profiles for langid through IEnumTfLanguageProfiles.
        /// </summary>
        [PreserveSig]
        new HRESULT EnumLanguageProfiles(
            [In] LangID langid,
            [Out][MarshalAs(UnmanagedType.Interface)] out IEnumTfLanguageProfiles ppEnum);

        /// <summary>
        /// fEnable is a four-byte BOOL that turns the profile on or off.
        /// </summary>
        [PreserveSig]
        new HRESULT EnableLanguageProfile(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [In][MarshalAs(UnmanagedType.Bool)] bool fEnable);

        /// <summary>
        /// Reports through pfEnable, also a four-byte BOOL.
        /// </summary>
        [PreserveSig]
        new HRESULT IsEnabledLanguageProfile(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfEnable);

        /// <summary>
        /// Like EnableLanguageProfile, but applies to the default setting.
        /// </summary>
        [PreserveSig]
        new HRESULT EnableLanguageProfileByDefault(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [In][MarshalAs(UnmanagedType.Bool)] bool fEnable);

        /// <summary>
        /// HKL is a pointer-sized keyboard layout handle.
        /// </summary>
        [PreserveSig]
        new HRESULT SubstituteKeyboardLayout(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [In] IntPtr HKL);

        /// <summary>
        /// The only method declared here beyond the base list. It sits after the inherited slots,
        /// and index 4 binds cchFile to pchFile.
        /// </summary>
        [PreserveSig]
        new HRESULT SetLanguageProfileDisplayName(
            [In] ref Guid rclsid,
            [In] LangID langid,
            [In] ref Guid guidProfile,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] char[] pchFile,
            [In] uint cchFile,
            [In] uint uResId);
    }

    /// <summary>
    /// 输入作用域接口
    /// </summary>
    [ComImport]
    [Guid("FDE1EAEE-6924-4CDF-91E7-DA38CFF5559D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfInputScope
    {
        /// <summary>
        /// pprgInputScopes is a raw pointer slot that the caller reads using pcCount.
        /// </summary>
        [PreserveSig]
        HRESULT GetInputScopes(IntPtr pprgInputScopes, out UInt32 pcCount);

        /// <summary>
        /// The phrases come back through a raw pointer slot, counted by pcCount.
        /// </summary>
        [PreserveSig]
        HRESULT GetPhrase(IntPtr ppbstrPhrases, out UInt32 pcCount);

        /// <summary>
        /// Returns a BSTR that the marshaller converts.
        /// </summary>
        [PreserveSig]
        HRESULT GetRegularExpression([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrRegExp);

        /// <summary>
        /// Returns a BSTR, converted the same way as GetRegularExpression.
        /// </summary>
        [PreserveSig]
        HRESULT GetSRGS([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrSRGS);

        /// <summary>
        /// Returns a BSTR, converted the same way as GetRegularExpression.
        /// </summary>
        [PreserveSig]
        HRESULT GetXML([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrXML);
    }

    /// <summary>
    /// 输入作用域接口2
    /// </summary>
    [ComImport]
    [Guid("5731EAA0-6BC2-4681-A532-92FBB74D7C41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfInputScope2 : ITfInputScope
    {
        /// <summary>
        /// The base methods are redeclared with new, in the same order, so EnumWordList lands in
        /// the slot after them.
        /// </summary>
        [PreserveSig]
        new HRESULT GetInputScopes(IntPtr pprgInputScopes, out UInt32 pcCount);

        /// <summary>
        /// Redeclared to hold its inherited slot in the same order as the base interface.
        /// </summary>
        [PreserveSig]
        new HRESULT GetPhrase(IntPtr ppbstrPhrases, out UInt32 pcCount);

        /// <summary>
        /// Redeclared to hold its inherited slot in the same order as the base interface.
        /// </summary>
        [PreserveSig]
        new HRESULT GetRegularExpression([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrRegExp);

        /// <summary>
        /// Redeclared to hold its inherited slot in the same order as the base interface.
        /// </summary>
        [PreserveSig]
        new HRESULT GetSRGS([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrSRGS);

        /// <summary>
        /// Redeclared to hold its inherited slot in the same order as the base interface.
        /// </summary>
        [PreserveSig]
        new HRESULT GetXML([Out, MarshalAs(UnmanagedType.BStr)] out String pbstrXML);

        /// <summary>
        /// Returns the word list as an IEnumString enumerator.
        /// </summary>
        [PreserveSig]
        HRESULT EnumWordList([Out, MarshalAs(UnmanagedType.Interface)] out IEnumString ppEnumString);
    }

    /// <summary>
    /// 插入选范围接口
    /// </summary>
    [ComImport]
    [Guid("55CE16BA-3014-41C1-9CEB-FADE1446AC6C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfInsertAtSelection
    {
        /// <summary>
        /// ec is the edit cookie for the call. SizeParamIndex = 3 makes cch the length of pchText,
        /// so inserting "abc" means passing char[3] with cch 3. ppRange receives the range covering
        /// the inserted text.
        /// </summary>
        [PreserveSig]
        HRESULT InsertTextAtSelection(
            [In] UInt32 ec,
            [In] TS_IAS dwFlags,
            [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 3)] char[] pchText,
            [In] int cch,
            [Out][MarshalAs(UnmanagedType.Interface)] out ITfRange ppRange);

        /// <summary>
        /// Inserts an IDataObject at the selection instead of text, under the same edit cookie and
        /// flags as InsertTextAtSelection.
        /// </summary>
        [PreserveSig]
        HRESULT InsertEmbeddedAtSelection(
            [In] UInt32 ec,
            [In] TS_IAS dwFlags,
            [In][MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject,
            [Out][MarshalAs(UnmanagedType.Interface)] out ITfRange ppRange);
    }

    /// <summary>
    /// Answers whether a lattice type GUID is supported and enumerates the elements of that type
    /// from a starting frame.
    /// </summary>
    [ComImport]
    [Guid("D4236675-A5BF-4570-9D42-5D6D7B02D59B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfLMLattice
    {
        /// <summary>
        /// pfSupported is a four-byte BOOL result for rguidType.
        /// </summary>
        [PreserveSig]
        HRESULT QueryType(
            [In] ref Guid rguidType,
            [Out][MarshalAs(UnmanagedType.Bool)] out bool pfSupported);

        /// <summary>
        /// dwFrameStart sets where enumeration begins, and the elements come back through
        /// IEnumTfLatticeElements.
        /// </summary>
        [PreserveSig]
        HRESULT EnumLatticeElements(
            [In] uint dwFrameStart,
            [In] ref Guid rguidType,
            [Out][MarshalAs(UnmanagedType.Interface)] out IEnumTfLatticeElements ppEnum);
    }

    #endregion
}
