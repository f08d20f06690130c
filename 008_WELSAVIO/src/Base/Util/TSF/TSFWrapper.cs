using System;
using System.Runtime.InteropServices;
using log4net;

namespace SYNETOR.Infrastructure.TSF
{
    /// <summary>
    /// 文本服务框架（TSF）的语言栏操作
    /// </summary>
    public static class TSFWrapper
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TSFWrapper));

        /// <summary>
        /// 隐藏语言栏；语言栏管理器不可用（未注册等）时只记录日志
        /// </summary>
        public static void HideLangBar()
        {
            ITfLangBarMgr langBarMgr = null;
            try
            {
                // Mono 下以 Activator.CreateInstance(Type.GetTypeFromCLSID(...)) 创建会使运行时退出，须用 new 创建
                langBarMgr = (ITfLangBarMgr) new TF_LangBarMgr();
                langBarMgr.ShowFloating(TF_SFT.TF_SFT_HIDDEN);
            }
            catch (Exception e)
            {
                Log.Warn("Can't hide the language bar", e);
            }
            finally
            {
                if (langBarMgr != null)
                {
                    Marshal.ReleaseComObject(langBarMgr);
                }
            }
        }
    }

    /// <summary>
    /// 语言栏管理器 (msctf.h ITfLangBarMgr)
    /// </summary>
    [ComImport]
    [Guid("87955690-E627-11D2-8DDB-00105A2799B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITfLangBarMgr
    {
        [PreserveSig]
        HRESULT AdviseEventSink([In] ITfLangBarEventSink pSink, [In] IntPtr hwnd, [In] uint dwflags, out uint pdwCookie);

        [PreserveSig]
        HRESULT UnAdviseEventSink([In] uint dwCookie);

        [PreserveSig]
        HRESULT GetThreadMarshalInterface([In] uint dwThreadId, [In] uint dwType, [In] ref Guid riid, out IntPtr ppunk);

        [PreserveSig]
        HRESULT GetThreadLangBarItemMgr([In] uint dwThreadId, out IntPtr pplbi, out uint pdwThreadid);

        [PreserveSig]
        HRESULT GetInputProcessorProfiles([In] uint dwThreadId, out ITfInputProcessorProfiles ppaip, out uint pdwThreadid);

        [PreserveSig]
        HRESULT RestoreLastFocus(out uint pdwThreadId, [In, MarshalAs(UnmanagedType.Bool)] bool fPrev);

        [PreserveSig]
        HRESULT SetModalInput([In] ITfLangBarEventSink pSink, [In] uint dwThreadId, [In] uint dwFlags);

        [PreserveSig]
        HRESULT ShowFloating([In] TF_SFT dwFlags);

        [PreserveSig]
        HRESULT GetShowFloatingStatus(out TF_SFT pdwFlags);
    }

    /// <summary>
    /// 语言栏管理器组件 (msctf.h CLSID_TF_LangBarMgr)
    /// </summary>
    [ComImport, Guid("EBB08C45-6C4A-4FDC-AE53-4EB8C4C7DB8E"), ClassInterface(ClassInterfaceType.None)]
    public class TF_LangBarMgr
    {
    }
}
