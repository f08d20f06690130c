/*
 * Turns a borderless browser form into a Windows desktop toolbar docked at the top of the primary
 * monitor, reserving screen space through SHAppBarMessage. RegisterBar toggles registration and
 * starts a one-second hover timer. UpdateBar recomputes the reserved rectangle and window size
 * from _Height, _MinHeight, AlwaysOnTop and _Show. It runs after registration, on Show and Hide,
 * on hover changes, and when the shell posts the registered callback message. Each instance joins
 * the static ApplicationBars list when constructed and leaves it when closed, and Hide keeps the
 * last nonzero height so Show can restore it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELSAVIO.Base.Util;
using Message = System.Windows.Forms.Message;

namespace WELSAVIO.Base.Form
{
    public class ApplicationBar:WebForm
    {
        [DllImport("SHELL32", CallingConvention = CallingConvention.StdCall)]
        public static extern uint SHAppBarMessage(ABMsg dwMessage, ref AppBarData pData);

        public enum ABMsg : int
        {
            ABM_NEW = 0,
            ABM_REMOVE,
            ABM_QUERYPOS,
            ABM_SETPOS,
            ABM_GETSTATE,
            ABM_GETTASKBARPOS,
            ABM_ACTIVATE,
            ABM_GETAUTOHIDEBAR,
            ABM_SETAUTOHIDEBAR,
            ABM_WINDOWPOSCHANGED,
            ABM_SETSTATE
        }
        private enum ABNotify : int
        {
            ABN_STATECHANGE = 0,
            ABN_POSCHANGED,
            ABN_FULLSCREENAPP,
            ABN_WINDOWARRANGE
        }

        private enum ABEdge : int
        {
            ABE_LEFT = 0,
            ABE_TOP,
            ABE_RIGHT,
            ABE_BOTTOM
        }

        public struct AppBarData
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public Rect rc;
            public int lParam;
        }

        public struct Rect
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Shared by all instances; the constructor adds each bar and OnFormClosed removes it.
        /// </summary>
        public static readonly List<ApplicationBar> ApplicationBars = new List<ApplicationBar>();

        /// <summary>
        /// When false, the bar reserves only _MinHeight of screen space, and the timer collapses it
        /// to that height while the mouse is outside.
        /// </summary>
        public bool AlwaysOnTop { get; set; } = true;

        /// <summary>
        /// Height that Show restores; Hide writes it only when the current height is nonzero.
        /// </summary>
        public int HideBeforeHeight { get; set; }
        /// <summary>
        /// Whether the mouse was inside the bar at the last timer tick; read only when AlwaysOnTop
        /// is false.
        /// </summary>
        public bool _Show = true;

        public int DefaultHeight { get; set; } = 48;


        public int DefaultMinHeight { get; set; } = 1;

        /// <summary>
        /// Registers the handle, sets its reservation to a zero-height strip across the top, then
        /// removes it, so the shell gives the space back whatever this instance's registration flag
        /// says.
        /// </summary>
        public static void ClearBar(IntPtr hWnd) // to restore desktop region to normal
        {
            AppBarData abd = new AppBarData
            {
                cbSize = Marshal.SizeOf(typeof(AppBarData)),
                hWnd = hWnd
            };

            SHAppBarMessage(ABMsg.ABM_NEW, ref abd);

            abd.uEdge = (int)ABEdge.ABE_TOP;
            abd.rc.left = 0;
            abd.rc.right = SystemInformation.PrimaryMonitorSize.Width;
            abd.rc.top = 0;
            abd.rc.bottom = 0;

            SHAppBarMessage(ABMsg.ABM_QUERYPOS, ref abd);
            SHAppBarMessage(ABMsg.ABM_SETPOS, ref abd);
            SHAppBarMessage(ABMsg.ABM_REMOVE, ref abd);

            return;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            ApplicationBars.Remove(this);
        }

        public void ClearBar()
        {
            ClearBar(Handle);
        }

        private Timer timer;
        private bool fBarRegistered = false; // indicates if the registration was succesfull
        private int _Height;
        private int _MinHeight;
        /// <summary>
        /// Message id from RegisterWindowMessage; it stays 0 until RegisterBar first runs.
        /// </summary>
        private int uCallBack;


        /// <summary>
        /// Acts as a toggle: the first call registers and starts the hover timer, the next removes
        /// the appbar and stops the timer, and so on alternately.
        /// </summary>
        public void RegisterBar()
        {
            AppBarData abd = new AppBarData();

            abd.cbSize = Marshal.SizeOf(typeof(AppBarData));
            abd.hWnd = Handle;

            if (!fBarRegistered)
            {
                uCallBack = APIClassUser32.RegisterWindowMessage("AppBarMessage");
                abd.uCallbackMessage = uCallBack;
                SHAppBarMessage(ABMsg.ABM_NEW, ref abd);
                fBarRegistered = true;
                // Positions the bar straight after ABM_NEW so the space is reserved before the
                // first tick.
                UpdateBar();

                // Disposing any earlier timer keeps repeated register and unregister cycles from
                // leaving several timers running.
                timer?.Dispose();
                timer = new Timer()
                {
                    Interval = 1000//1秒的间隔运行
                };
                timer.Tick += (s, e) =>
                {
                    if (IsDisposed || !Visible)
                    {
                        return;
                    }
                    if (!AlwaysOnTop)
                    {
                        // Compares the mouse against the bar's on-screen client area; UpdateBar
                        // runs only when the inside/outside state flips, not on every tick.
                        bool current = RectangleToScreen(ClientRectangle).Contains(MousePosition);
                        if (current != _Show)
                        {
                            _Show = current;
                            UpdateBar();
                        }
                    }
                };
                timer.Start();
            }
            else
            {
                // unregister the registered application desktop toolbar
                SHAppBarMessage(ABMsg.ABM_REMOVE, ref abd);
                fBarRegistered = false;
                timer?.Stop();
            }
        }

        /// <summary>
        /// Asks the shell for a top-edge strip of _Height, then commits a reserved bottom of
        /// top+_Height when AlwaysOnTop is true, or just _MinHeight otherwise. For example, with
        /// the defaults at 96 DPI and AlwaysOnTop false, only 1 pixel is reserved, while the window
        /// is 48 high when _Show is true and 1 high when it is false.
        /// </summary>
        public void UpdateBar()
        {
            AppBarData abd = new AppBarData {cbSize = Marshal.SizeOf(typeof(AppBarData))};


            abd.hWnd = Handle;
            abd.uEdge = (int) ABEdge.ABE_TOP;

            abd.rc.left = 0;
            Size defaultMonitorSize = SystemInformation.PrimaryMonitorSize;
            abd.rc.right = defaultMonitorSize.Width;
            abd.rc.top = 0;
            abd.rc.bottom = _Height;

            // ABM_QUERYPOS may shift rc to avoid the taskbar or other appbars, so bottom is
            // recomputed from the adjusted top.
            SHAppBarMessage(ABMsg.ABM_QUERYPOS, ref abd);
            abd.rc.bottom = AlwaysOnTop ? abd.rc.top + _Height : _MinHeight;
            SHAppBarMessage(ABMsg.ABM_SETPOS, ref abd);
            int width = abd.rc.right - abd.rc.left;
            int height = !AlwaysOnTop && !_Show ? _MinHeight : _Height;
            APIClassUser32.SetWindowPos(abd.hWnd, HWND_TOPMOST, abd.rc.left, abd.rc.top, width, height, SWP_SHOWWINDOW);

            Size eSize = new Size(width, height);
            // Setting MaximumSize and MinimumSize to the same size keeps the form from being
            // resized away from the bar strip.
            MaximumSize = eSize;
            MinimumSize = eSize;
            
            // Subclasses override these hooks to switch their content between the collapsed and
            // full layouts.
            if (!AlwaysOnTop && !_Show)
            {
                OnShowMinBar();
            }
            else
            {
                OnShowNormalBar();
            }
        }

        protected virtual void OnShowNormalBar()
        {
            
        }

        protected virtual void OnShowMinBar()
        {
            
        }

        // 设置窗体无标题无边框
        // 窗体置顶，无边框
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style &= ~0x00C00000; // WS_CAPTION
                createParams.Style &= ~0x00800000; // WS_BORDER
                // WS_EX_TOOLWINDOW 任务栏不显示
                // WS_EX_NOACTIVATE 不能被激活
                createParams.ExStyle |= (int)(0x80 | 0x08);
                return createParams;
            }
        }

        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOZORDER = 0x0040;
        public const int SWP_NOACTIVATE=0x0010;
        public const int SWP_SHOWWINDOW = 0x0040;
        public const int SWP_HIDEWINDOW = 0x0080;
        public const int HWND_TOP = 0;
        public const int HWND_BOTTOM = 1;
        public const int HWND_TOPMOST = -1;
        public const int HWND_NOTOPMOST = -2;
        public const int WM_SYSCOMMAND = 0x0112;

        protected override void WndProc(ref Message m)
        {
            // 屏蔽 WM_SHOWWINDOW、WM_ACTIVATEAPP、WM_WINDOWPOSCHANGING 消息（Mono 显示窗口时等待 WM_SHOWWINDOW 处理完，不屏蔽）
            if ((m.Msg == 24 && Type.GetType("Mono.Runtime") == null) || m.Msg == 28 || m.Msg == 0x46)
            {
                return;
            }


            // System-command moves, minimizing and title-bar double-click actions are swallowed,
            // so the bar stays fixed in place.
            if (m.Msg == WM_SYSCOMMAND)
            {
                int wParam = m.WParam.ToInt32();
                switch (wParam)
                {
                    case 0xF010:// SC_MOVE
                    case 0xF012:// 拖动标题栏移动
                    case 0xF020:// SC_MINIMIZE
                    case 0xF032:// 双击标题栏最大化
                    case 61730: // 双击标题栏还原
                        m.WParam = IntPtr.Zero;
                        return;
                }
            }

            if (m.Msg == uCallBack)
            {
                // 1 is the ABN_POSCHANGED value: the shell asks the bar to recompute its position
                // after the taskbar or another appbar changes.
                if (m.WParam.ToInt32() == 1)
                {
                    // new position/size for appbar
                    UpdateBar();
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Heights are scaled for the form's DPI. HideBeforeHeight starts at the full height, so
        /// calling Show before any Hide restores the full bar.
        /// </summary>
        public ApplicationBar(string title, string url, int width = -1, int height = -1, List<JsbDescriptor> descriptors = null) : base(title, url, width, height, null, null, descriptors)
        {
            ApplicationBars.Add(this);
            DefaultHeight = UiUtil.DpiSensitivePixel(this,48);
            DefaultMinHeight = UiUtil.DpiSensitivePixel(this,1);
            _Height  = HideBeforeHeight = DefaultHeight;
            _MinHeight = DefaultMinHeight;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Disposing the timer here stops the tick handler from running against a closed form.
            timer?.Dispose();
            base.OnClosed(e);
        }

        public void Show()
        {
            // Restoring the saved height before UpdateBar makes the shell reserve the full strip
            // again.
            _Height = HideBeforeHeight;
            base.Show();
            UpdateBar();
        }

        public void Hide()
        {
            // The nonzero check keeps a second Hide from losing the saved value: Hide at 48 saves
            // 48, a further Hide sees 0 and keeps 48, and Show restores 48.
            if (_Height != 0)
            {
                HideBeforeHeight = _Height;
            }
            // A zero height makes UpdateBar release the reserved space while the form is hidden.
            _Height = 0;
            base.Hide();
            UpdateBar();
        }
    }
}
