using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 32位系统的系统（全局）钩子：模块句柄取本程序集的模块
    /// </summary>
    public class Win32SysHook : WinProcHook
    {
        protected override IntPtr SetHook(int hookID, WinHookProc proc)
        {
            return WinHookAPI.SetWindowsHookEx(hookID, proc, Marshal.GetHINSTANCE(GetDefaultModule()), 0);
        }
    }

    /// <summary>
    /// 64位系统的系统（全局）钩子：模块句柄取当前进程的可执行模块
    /// </summary>
    public class Win64SysHook : WinProcHook
    {
        protected override IntPtr SetHook(int hookID, WinHookProc proc)
        {
            return WinHookAPI.SetWindowsHookEx(hookID, proc, WinHookAPI.GetModuleHandle(null), 0);
        }
    }
}
