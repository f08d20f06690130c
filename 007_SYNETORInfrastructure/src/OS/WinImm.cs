using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 输入法助手类。
    /// </summary>
    public class WinImm
    {
        /// <summary>
        /// 资源方式加载
        /// </summary>
        public const int DONT_RESOLVE_DLL_REFERENCES = 0x1;
        /// <summary>
        /// 仅加载图标
        /// </summary>
        public const int LOAD_LIBRARY_AS_DATAFILE = 0x2;
        /// <summary>
        /// 使用当前路径
        /// </summary>
        public const int LOAD_WITH_ALTERED_SEARCH_PATH = 8;
        /// <summary>
        /// 输入法图标类型ICO
        /// </summary>
        public const int RT_ICON = 3;
        /// <summary>
        /// 输入法图标类型BMP
        /// </summary>
        public const int RT_BITMAP = 2;
        /// <summary>
        /// 输入法图标参数
        /// </summary>
        public const int RT_GROUP_ICON = 14;

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="hModule">实例句柄</param>
        /// <param name="nType">已枚举资源的类型</param>
        /// <param name="sName">已枚举资源的名称</param>
        /// <param name="lParam">应用自定义的长参</param>
        /// <returns></returns>
        public delegate bool EnumResNameProc(IntPtr hModule, IntPtr nType, StringBuilder sName, IntPtr lParam);

        /// <summary>
        /// 按钮高度
        /// </summary>
        public static readonly int BTN_HEIGHT = 21;
        /// <summary>
        /// 图注类型
        /// </summary>
        public static readonly int IMAGE_ICON = 1;
        /// <summary>
        /// 输入法切换事件
        /// </summary>
        private static SwitchListener _switchListener = new SwitchListener();

        /// <summary>
        /// 释放指定模块占用的内存。如果不再需要该模块，就把它卸载。
        /// </summary>
        /// <param name="hModule">模块指针。</param>
        /// <returns>如果函数成功返回非零值，调用GetLastError()获取错误信息；如果函数失败，返回零值。</returns>
        [DllImport("kernel32.dll")]
        public static extern Boolean FreeLibrary(IntPtr hModule);

        /// <summary>
        /// 加载并装入指定图标。
        /// </summary>
        /// <param name="hInstance">应用程序或模块实例句柄。</param>
        /// <param name="iID">图标类型：OIC_ERROR/OIC_QUES/OIC_SAMPLE</param>
        /// <returns>指定图标句柄。失败时函数返回NULL，回调GetLastError()判断错误原因。</returns>
        [DllImport("user32.dll")]
        public static extern IntPtr LoadIcon(IntPtr hInstance, string iID);

        /// <summary>
        /// 获取当前输入法名称。
        /// </summary>
        /// <param name="hkl">当前输入法内存地址。</param>
        /// <param name="sName">输入法名称。</param>
        /// <param name="nBuffer">输入法名称长度。</param>
        /// <returns>函数成功：输入法名称长度；函数失败：0。</returns>
        [DllImport("Imm32.dll")]
        public static extern int ImmGetDescription(IntPtr hkl, StringBuilder sName, int nBuffer);

        /// <summary>
        /// 获取当前输入法的文件名称。
        /// </summary>
        /// <param name="hkl">输入法内存地址。</param>
        /// <param name="sFileName">输入法文件名称。</param>
        /// <param name="nBuffer">输入法文件名称长度。</param>
        /// <returns>函数成功：输入法文件名称名称长度；函数失败：0。</returns>
        [DllImport("Imm32.dll")]
        public static extern int ImmGetIMEFileName(IntPtr hkl, StringBuilder sFileName, int nBuffer);

        /// <summary>
        /// 将头文件拷贝至当前进程的地址空间，并返回一个附有模块信息的句柄。
        /// </summary>
        /// <param name="sFileName">头文件名称。</param>
        /// <param name="hFile">预留参数，设置为NULL。</param>
        /// <param name="dwFlags">拷贝内容类型：LOAD_LIBRARY_AS_DATAFILE/DONT_RESOLVE_DLL_REFERENCES/LOAD_WITH_ALTERED_SEARCH_PATH。</param>
        /// <returns>如果函数成功，返回模块句柄。如果函数失败，返回NULL，调用GetLastError()获取错误信息。</returns>
        [DllImport("Kernel32.dll")]
        public static extern IntPtr LoadLibraryEx(string sFileName, IntPtr hFile, int dwFlags);

        /// <summary>
        /// 枚举一个二进制模块（如：EXE/DLL）中特定类型的资源。对于每次枚举和接收到的参数调用一次指定的回调函数，直到枚举全部结束或回调函数返回FALSE。
        /// </summary>
        /// <param name="hModule">实例句柄。对于在SlimDX程序进程中已经载入的模块，所需的模块句柄可以通过GetModuleHandle()获取；若需要从磁盘文件载入模块中得到模块句柄，可以使用LoadLibary/LoadLibarayEx()；若在特定的进程中载入模块，并需要得到句柄，可以使用GetModuleHandleEx()。</param>
        /// <param name="nType">资源类型。为MAKEINTRESOURCE(ID类型)。</param>
        /// <param name="lpEnumFunc">回调函数指针。</param>
        /// <param name="lParam">应用自定义的长参。该值将传递给被调用的回调函数。</param>
        /// <returns>成功返回true，失败返回false。调用GetLastError()获取错误信息。</returns>
        [DllImport("Kernel32.dll")]
        public static extern Boolean EnumResourceNames(IntPtr hModule, IntPtr nType, EnumResNameProc lpEnumFunc, int lParam);

        /// <summary>
        /// 获取文件提取图标。
        /// </summary>
        /// <param name="hInstance">应用程序实例句柄。为NULL表示取消。</param>
        /// <param name="sExeFileName">包含该图标的文件。</param>
        /// <param name="nIconIndex">要获取的图标位置。</param>
        /// <returns>提取的图标句柄。失败时返回NULL。</returns>
        [DllImport("shell32.dll")]
        public static extern IntPtr ExtractIcon(IntPtr hInstance, string sExeFileName, int nIconIndex);

        /// <summary>
        /// 加载图标。NT4及更高版本系统中，加载结果需要使用DestroyIcon()撤销。
        /// </summary>
        /// <param name="hInstance">应用实例句柄。为NULL添加图标。为HMODULE同时iID=IDI_APPLICATION时测试图标，加载程序DLL图标。为HMODULE表示将加载DLL图标。</param>
        /// <param name="sID">图标标识符。为identifier of icon表示通过图标标识符加载图标。为MacIntResource(identifier of icon)表示通过图标标识符加载图标。为名称字符串加载指定名称的图标。为“电脑会使用有效系统图标加载，当为IDI_APPLICATION时，设置图标为DLL文件图标。</param>
        /// <param name="nType">图片的类型。</param>
        /// <param name="cx">资源的像素宽度。</param>
        /// <param name="cy">资源的像素高度。</param>
        /// <param name="fuLoad">字加载标识。LR_DEFAULTCOLOR(将索引值颜色(Index)映像为颜色值(RGB))/LR_CREATEDIBSECTION(当uType参数为IMAGE_BITMAP，返回一个DIB段的位图)/LR_DEFAULTSIZE(使用cx与cy的值来设置宽度与高度)/LR_LOADFROMFILE。</param>
        /// <returns>成功：图标的句柄；失败：NULL。</returns>
        [DllImport("user32.dll")]
        public static extern IntPtr LoadImage(IntPtr hInstance, string sID, int nType, int cx, int cy, int fuLoad);

        /// <summary>
        /// 获取输入法切换监听器。
        /// </summary>
        /// <returns>输入法切换监听器。</returns>
        public static SwitchListener GetSwitchListener()
        {
            return _switchListener;
        }

        /// <summary>
        /// 输入法信息。
        /// </summary>
        public class Info
        {
            /// <summary>
            /// 全局输入法信息集合。
            /// </summary>
            private static Dictionary<string, Info> _id_info_coll;

            /// <summary>
            /// 输入语言。
            /// </summary>
            public InputLanguage IL { get; protected set; }

            /// <summary>
            /// 构造输入法信息。
            /// </summary>
            /// <param name="il">输入语言。</param>
            public Info(InputLanguage il)
            {
                if (il == null)
                {
                    throw new ArgumentNullException("inputLanguage");
                }
                IL = il;
            }

            static Info()
            {
                _id_info_coll = new Dictionary<string, Info>();
                foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
                {
                    Info info = new Info(il);
                    _id_info_coll.Add(info.GetID(), info);
                }
            }

            /// <summary>
            /// 获取按系统已安装的输入法列表。
            /// </summary>
            /// <returns></returns>
            public static List<Info> GetInfosByInstalled()
            {
                return new List<Info>(_id_info_coll.Values);
            }

            /// <summary>
            /// 获取当前输入法。
            /// </summary>
            /// <returns>输入法。</returns>
            public static Info GetCurrentInfo()
            {
                string id = GenerateID(InputLanguage.CurrentInputLanguage);
                return GetInfosByInstalled().Find(info => info.GetID() == id);
            }

            /// <summary>
            /// 设置当前输入法。
            /// </summary>
            /// <param name="info">输入法。</param>
            public static void SetCurrentInfo(Info info)
            {
                InputLanguage.CurrentInputLanguage = info.IL;
            }

            /// <summary>
            /// 生成ID。
            /// </summary>
            /// <param name="inputLanguage">输入语言。</param>
            /// <returns>ID。格式：布局名称。</returns>
            public static string GenerateID(InputLanguage inputLanguage)
            {
                return inputLanguage.LayoutName;
            }

            /// <summary>
            /// 获取输入法ID。
            /// </summary>
            /// <returns>输入法ID。</returns>
            public string GetID()
            {
                return GenerateID(IL);
            }

            /// <summary>
            /// 获取输入法简写名称。
            /// </summary>
            /// <returns>简写名称。</returns>
            public string GetName()
            {
                InputLanguage il = IL;
                return il.LayoutName;
            }

            /// <summary>
            /// 获取输入法描述。
            /// </summary>
            /// <returns>描述。</returns>
            public string GetDescription()
            {
                InputLanguage il = IL;
                int length = 0;//名称长度
                StringBuilder sName = new StringBuilder();//名称
                length = WinImm.ImmGetDescription(il.Handle, null, length);//获取名称长度
                sName = new StringBuilder(length);
                WinImm.ImmGetDescription(il.Handle, sName, length);//获取名称

                string description = sName.ToString();
                if (string.IsNullOrEmpty(description))
                {
                    description = il.LayoutName;
                }
                return description;
            }

            /// <summary>
            /// 获取输入法图片。
            /// </summary>
            /// <returns>图片。</returns>
            public Image GetImage()
            {
                InputLanguage il = IL;
                int length = 0;//IME文件名长度
                Image image = null;
                length = WinImm.ImmGetIMEFileName(il.Handle, null, length);
                StringBuilder sFileName = new StringBuilder(length);
                WinImm.ImmGetIMEFileName(il.Handle, sFileName, length);

                if (string.IsNullOrEmpty(sFileName.ToString()))
                {
                    return null;
                }

                string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), sFileName.ToString());

                if (System.IO.File.Exists(file))
                {
                    image = this.GetBitmapFromResource(file, "");
                }
                return image;
            }

            /// <summary>
            /// 从资源中获得图标。
            /// </summary>
            /// <param name="sFileName">资源名称。</param>
            /// <param name="sBitmapFlag">资源头类型。</param>
            /// <returns>图片。</returns>
            private Image GetBitmapFromResource(string sFileName, string sBitmapFlag)
            {
                Bitmap bitmap = null;
                IntPtr hModule = WinImm.LoadLibraryEx(sFileName, IntPtr.Zero, WinImm.LOAD_LIBRARY_AS_DATAFILE);

                //以资源方式加载
                if (hModule == IntPtr.Zero)
                {
                    return null;
                }

                IntPtr hIcon = IntPtr.Zero;
                hIcon = WinImm.ExtractIcon(this.IL.Handle, sFileName, 0);//获取图标

                if (hIcon == IntPtr.Zero)
                {
                    String sIcon = "#101";//代表图标id字符
                    //从匹配资源集合中获取最佳匹配
                    hIcon = WinImm.LoadImage(hModule, sIcon, WinImm.IMAGE_ICON, 16, 16, 0);
                }

                if (hIcon != IntPtr.Zero)
                {
                    Icon icon = Icon.FromHandle(hIcon);
                    bitmap = icon.ToBitmap();
                }
                WinImm.EnumResourceNames(hModule, MAKEINTRESOURCE(WinImm.RT_GROUP_ICON), this.EnumIconResourceProc, 0);//枚举图标
                WinImm.FreeLibrary(hModule);
                return bitmap;
            }

            /// <summary>
            /// 返回指定ID的资源指针。
            /// </summary>
            /// <param name="nID">ID。</param>
            /// <returns>指针。</returns>
            private IntPtr MAKEINTRESOURCE(int nID)
            {
                return (IntPtr)((short)nID);
            }

            /// <summary>
            /// 图标枚举函数的回调函数。
            /// </summary>
            /// <param name="hModule">实例句柄。</param>
            /// <param name="nType">已枚举资源的类型。</param>
            /// <param name="sName">已枚举资源的名称。</param>
            /// <param name="lParam">应用自定义的长参。</param>
            /// <returns>是否继续枚举。</returns>
            private bool EnumIconResourceProc(IntPtr hModule, IntPtr nType, StringBuilder sName, IntPtr lParam)
            {
                Icon icon = Icon.FromHandle(WinImm.LoadIcon(hModule, sName.ToString()));
                return true;
            }

            /// <summary>
            /// HashCode。
            /// </summary>
            /// <returns>HashCode。</returns>
            public override int GetHashCode()
            {
                return GetID().GetHashCode();
            }

            /// <summary>
            /// 比较输入法信息是否一致。
            /// </summary>
            /// <param name="obj">其它对象。</param>
            /// <returns>结果。</returns>
            public override bool Equals(object obj)
            {
                return obj != null && obj.GetType().Equals(this.GetType()) && String.Equals(((Info)obj).GetID(), this.GetID());
            }

            /// <summary>
            /// 转换成字符串。
            /// </summary>
            /// <returns>字符串。</returns>
            public override String ToString()
            {
                return GetName();
            }
        }

        /// <summary>
        /// 切换监听器。
        /// </summary>
        public class SwitchListener : IDisposable
        {
            private Timer timer;//定时器
            private Info info_last;//最后一次输入法

            /// <summary>
            /// 监听间隔。
            /// </summary>
            public int Interval
            {
                get { return timer.Interval; }
                set { timer.Interval = value; }
            }

            /// <summary>
            /// 切换时的处理函数。
            /// </summary>
            public event SwitchedEventHandler EventSwitched;

            /// <summary>
            /// 触发切换监听器事件。
            /// </summary>
            /// <param name="e">事件参数。</param>
            protected void OnEventSwitched(SwitchedEventArgs e)
            {
                if (EventSwitched != null)
                {
                    EventSwitched(this, e);
                }
            }

            /// <summary>
            /// 构造。
            /// </summary>
            public SwitchListener()
            {
                timer = new Timer();
                timer.Interval = 1000;
                timer.Tick += new EventHandler(timer_Tick);
            }

            void timer_Tick(object sender, EventArgs e)
            {
                Info info = Info.GetCurrentInfo();
                if (info_last == null || !info_last.Equals(info))
                {
                    info_last = info;
                    OnEventSwitched(new SwitchedEventArgs(info_last));
                }
            }

            /// <summary>
            /// 开始监听。
            /// </summary>
            public void StartListening()
            {
                timer.Start();
            }

            /// <summary>
            /// 结束监听。
            /// </summary>
            public void StopListening()
            {
                timer.Stop();
            }

            public void Dispose()
            {
                timer.Stop();
            }

            /// <summary>
            /// 切换事件参数。
            /// </summary>
            public class SwitchedEventArgs : EventArgs
            {
                /// <summary>
                /// 切换后的输入法。
                /// </summary>
                public Info Info;

                /// <summary>
                /// 构造。
                /// </summary>
                /// <param name="info">输入法信息。</param>
                public SwitchedEventArgs(Info info)
                {
                    this.Info = info;
                }
            }

            /// <summary>
            /// 切换事件的处理类型。
            /// </summary>
            /// <param name="sender">消息发送者。</param>
            /// <param name="e">事件参数。</param>
            public delegate void SwitchedEventHandler(object sender, SwitchedEventArgs e);
        }
    }
}
