using System;
using System.Runtime.InteropServices;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// user32 窗口函数
    /// </summary>
    public static class APIClassUser32
    {
        [DllImport("user32.dll")]
        public static extern int RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
