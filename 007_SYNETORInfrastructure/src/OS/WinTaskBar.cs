/*
 * Hides or shows the Windows taskbar by finding its window and toggling its visibility, and
 * switches the taskbar between auto-hide and always-on-top through SHAppBarMessage. Hide turns on
 * auto-hide and then hides the windows. Show does the reverse: it makes the windows visible and
 * then sets always-on-top. APPBARDATA, AppBarMessages and AppBarStates mirror the shell app-bar
 * interface that SHAppBarMessage takes.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 系统任务栏
    /// </summary>
    public class WinTaskBar
    {
        /// <summary>
        /// Sequential layout keeps the fields in declared order when marshalled. cbSize must hold
        /// the marshalled size of the struct before every call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public uint cbSize;
            public IntPtr hWnd;
            public uint uCallbackMessage;
            public uint uEdge;
            /// <summary>
            /// Rectangle holds four ints, the same 16 bytes as the native rectangle field it stands
            /// for.
            /// </summary>
            public System.Drawing.Rectangle rc;
            public int lParam;
        }

        /// <summary>
        /// These values are sent as the dwMessage argument of SHAppBarMessage.
        /// </summary>
        public enum AppBarMessages
        {
            New = 0x00000000,
            Remove = 0x00000001,
            QueryPos = 0x00000002,
            SetPos = 0x00000003,
            GetState = 0x00000004,
            GetTaskBarPos = 0x00000005,
            Activate = 0x00000006,
            GetAutoHideBar = 0x00000007,
            SetAutoHideBar = 0x00000008,
            WindowPosChanged = 0x00000009,
            SetState = 0x0000000a
        }

        /// <summary>
        /// These are bit flags. GetState returns a combination of them, and SetState reads the new
        /// state from lParam.
        /// </summary>
        public enum AppBarStates
        {
            AutoHide = 0x01,
            AlwaysOnTop = 0x02
        }

        [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", EntryPoint = "ShowWindow", SetLastError = true)]
        public static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);

        [DllImport("shell32.dll")]
        public static extern uint SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);


        /// <summary>
        /// True to show the window.
        /// </summary>
        /// <param name="visible"></param>
        public static void SetVisible(bool visible)
        {
            // Every exception is swallowed, so changing visibility never throws to the caller.
            try
            {
                // A zero parent makes FindWindowEx search top-level windows by class name. If
                // nothing is found, the handle is zero and ShowWindow simply fails.
                IntPtr TaskBarHandle = FindWindowEx(System.IntPtr.Zero, System.IntPtr.Zero, "Shell_TrayWnd", null);
                IntPtr btnHandle = FindWindowEx(System.IntPtr.Zero, System.IntPtr.Zero, "Button", null);

                // ShowWindow with 0 hides a window and with 1 shows it. Both found windows are
                // switched together.
                if (visible == (false))
                {
                    ShowWindow(TaskBarHandle, 0);
                    ShowWindow(btnHandle, 0);
                }
                else
                {
                    ShowWindow(TaskBarHandle, 1);
                    ShowWindow(btnHandle, 1);
                }
            }
            catch { }
        }

        public static void SetTaskbarState(AppBarStates option)
        {
            APPBARDATA appBar = new APPBARDATA();
            // The size is taken from the instance after construction, as the shell app-bar call
            // expects in cbSize.
            appBar.cbSize = (uint)Marshal.SizeOf(appBar);
            appBar.hWnd = FindWindow("Shell_TrayWnd", null);
            // lParam carries the new state for the SetState message.
            appBar.lParam = (int)option;
            SHAppBarMessage((uint)AppBarMessages.SetState, ref appBar);
        }

        public static AppBarStates GetTaskbarState()
        {
            APPBARDATA appBar = new APPBARDATA();
            appBar.cbSize = (uint)Marshal.SizeOf(appBar);
            appBar.hWnd = FindWindow("Shell_TrayWnd", null);
            // The call's return value is the state bitmask, so 3 means AutoHide together with
            // AlwaysOnTop.
            return (AppBarStates)SHAppBarMessage((uint)AppBarMessages.GetState, ref appBar);
        }

        public static void SetAutoHide(bool autoHide)
        {
            GetTaskbarState();
            // Exactly one flag is sent: true gives AutoHide alone, and false gives AlwaysOnTop
            // alone.
            SetTaskbarState(autoHide ? AppBarStates.AutoHide : AppBarStates.AlwaysOnTop);
        }
        public static void Hide()
        {
            SetAutoHide(true);
            SetVisible(false);
        }
        public static void Show()
        {
            SetVisible(true);
            SetAutoHide(false);
        }
    }
}
