using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.TSF
{
    // TSF 公共类型：按 Windows SDK (winerror.h/windef.h/msctf.h/ctfutb.h) 的定义声明，只含本目录声明所用的类型。

    public enum HRESULT : int
    {
        S_OK = 0,
        S_FALSE = 1,
        E_NOTIMPL = unchecked((int)0x80004001),
        E_NOINTERFACE = unchecked((int)0x80004002),
        E_FAIL = unchecked((int)0x80004005),
        E_INVALIDARG = unchecked((int)0x80070057)
    }

    /// <summary>LANGID (WORD)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LangID
    {
        public ushort Value;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    /// <summary>标记输出参数可为 NULL</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class NullAllowedAttribute : Attribute
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TF_PRESERVEDKEY
    {
        public uint uVKey;
        public uint uModifiers;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TF_SELECTIONSTYLE
    {
        public TfActiveSelEnd ase;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fInterimChar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TF_SELECTION
    {
        [MarshalAs(UnmanagedType.Interface)]
        public ITfRange range;
        public TF_SELECTIONSTYLE style;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TF_HALTCOND
    {
        [MarshalAs(UnmanagedType.Interface)]
        public ITfRange pHaltRange;
        public TfAnchor aHaltPos;
        public uint dwFlags;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TF_INPUTPROCESSORPROFILE
    {
        public TF_PROFILETYPE dwProfileType;
        public LangID langid;
        public Guid clsid;
        public Guid guidProfile;
        public Guid catid;
        public IntPtr hklSubstitute;
        public uint dwCaps;
        public IntPtr hkl;
        public uint dwFlags;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TF_LANGBARITEMINFO
    {
        public Guid clsidService;
        public Guid guidItem;
        public uint dwStyle;
        public uint ulSort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szDescription;
    }

    public enum TF_PROFILETYPE : uint
    {
        TF_PROFILETYPE_INPUTPROCESSOR = 1,
        TF_PROFILETYPE_KEYBOARDLAYOUT = 2
    }

    [Flags]
    public enum TF_IPSINK_FLAG : uint
    {
        TF_IPSINK_FLAG_ACTIVE = 1
    }

    [Flags]
    public enum TF_ES : uint
    {
        TF_ES_ASYNCDONTCARE = 0,
        TF_ES_SYNC = 1,
        TF_ES_READ = 2,
        TF_ES_READWRITE = 6,
        TF_ES_ASYNC = 8
    }

    [Flags]
    public enum TF_TF : uint
    {
        TF_TF_MOVESTART = 1,
        TF_TF_IGNOREEND = 2
    }

    [Flags]
    public enum TF_TMAE : uint
    {
        TF_TMAE_NOACTIVATETIP = 0x1,
        TF_TMAE_SECUREMODE = 0x2,
        TF_TMAE_UIELEMENTENABLEDONLY = 0x4,
        TF_TMAE_COMLESS = 0x8,
        TF_TMAE_WOW16 = 0x10,
        TF_TMAE_NOACTIVATEKEYBOARDLAYOUT = 0x20,
        TF_TMAE_CONSOLE = 0x40
    }

    [Flags]
    public enum TF_TMF : uint
    {
        TF_TMF_NOACTIVATETIP = 0x1,
        TF_TMF_SECUREMODE = 0x2,
        TF_TMF_UIELEMENTENABLEDONLY = 0x4,
        TF_TMF_COMLESS = 0x8,
        TF_TMF_WOW16 = 0x10,
        TF_TMF_CONSOLE = 0x40,
        TF_TMF_IMMERSIVEMODE = 0x40000000,
        TF_TMF_ACTIVATED = 0x80000000
    }

    [Flags]
    public enum TF_IPPMF : uint
    {
        TF_IPPMF_ENABLEPROFILE = 0x1,
        TF_IPPMF_DISABLEPROFILE = 0x2,
        TF_IPPMF_DONTCARECURRENTINPUTLANGUAGE = 0x4,
        TF_IPPMF_FORPROCESS = 0x10000000,
        TF_IPPMF_FORSESSION = 0x20000000,
        TF_IPPMF_FORSYSTEMALL = 0x40000000
    }

    [Flags]
    public enum TF_RIP_FLAG : uint
    {
        TF_RIP_FLAG_FREEUNUSEDLIBRARIES = 0x1
    }

    [Flags]
    public enum TF_RP : uint
    {
        TF_RP_HIDDENINSETTINGUI = 0x2,
        TF_RP_LOCALPROCESS = 0x4,
        TF_RP_LOCALTHREAD = 0x8
    }

    [Flags]
    public enum TF_DTLBI : uint
    {
        TF_DTLBI_USEPROFILEICON = 0x1
    }

    [Flags]
    public enum TF_CLUIE : uint
    {
        TF_CLUIE_DOCUMENTMGR = 0x1,
        TF_CLUIE_COUNT = 0x2,
        TF_CLUIE_SELECTION = 0x4,
        TF_CLUIE_STRING = 0x8,
        TF_CLUIE_PAGEINDEX = 0x10,
        TF_CLUIE_CURRENTPAGE = 0x20
    }

    [Flags]
    public enum TF_RIUIE : uint
    {
        TF_RIUIE_CONTEXT = 0x1,
        TF_RIUIE_STRING = 0x2,
        TF_RIUIE_MAXREADINGSTRINGLENGTH = 0x4,
        TF_RIUIE_ERRORINDEX = 0x8,
        TF_RIUIE_VERTICALORDER = 0x10
    }

    /// <summary>语言栏浮动窗口显示方式 (ITfLangBarMgr::ShowFloating)</summary>
    [Flags]
    public enum TF_SFT : uint
    {
        TF_SFT_SHOWNORMAL = 0x1,
        TF_SFT_DOCK = 0x2,
        TF_SFT_MINIMIZED = 0x4,
        TF_SFT_HIDDEN = 0x8,
        TF_SFT_NOTRANSPARENCY = 0x10,
        TF_SFT_LOWTRANSPARENCY = 0x20,
        TF_SFT_HIGHTRANSPARENCY = 0x40,
        TF_SFT_LABELS = 0x80,
        TF_SFT_NOLABELS = 0x100,
        TF_SFT_EXTRAICONSONMINIMIZED = 0x200,
        TF_SFT_NOEXTRAICONSONMINIMIZED = 0x400,
        TF_SFT_DESKBAND = 0x800
    }

    [Flags]
    public enum TF_LBI_STATUS : uint
    {
        TF_LBI_STATUS_HIDDEN = 0x1,
        TF_LBI_STATUS_DISABLED = 0x2,
        TF_LBI_STATUS_BTN_TOGGLED = 0x10000
    }

    // CoClasses (msctf.h CLSID_TF_*)
    [ComImport, Guid("529A9E6B-6587-4F23-AB9E-9C7D683E3C50"), ClassInterface(ClassInterfaceType.None)]
    public class TF_ThreadMgr
    {
    }

    [ComImport, Guid("33C53A50-F456-4884-B049-85FD643ECFED"), ClassInterface(ClassInterfaceType.None)]
    public class TF_InputProcessorProfiles
    {
    }

    [ComImport, Guid("A4B544A1-438D-4B41-9325-869523E2D6C7"), ClassInterface(ClassInterfaceType.None)]
    public class TF_CategoryMgr
    {
    }
}
