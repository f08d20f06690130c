using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子相关的系统API
    /// </summary>
    public static class WinHookAPI
    {
        /// <summary>
        /// 安装钩子
        /// </summary>
        /// <param name="idHook">钩子类型ID</param>
        /// <param name="lpfn">钩子回调</param>
        /// <param name="hMod">回调所在模块句柄，线程钩子为IntPtr.Zero</param>
        /// <param name="dwThreadId">线程ID，0表示系统钩子</param>
        /// <returns>钩子句柄，失败为IntPtr.Zero</returns>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowsHookEx(int idHook, WinHookProc lpfn, IntPtr hMod, int dwThreadId);

        /// <summary>
        /// 卸载钩子
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        /// <summary>
        /// 调用下一个钩子
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 获取模块句柄，null为当前进程的可执行模块
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// 获取当前线程的系统线程ID
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();
    }
}
