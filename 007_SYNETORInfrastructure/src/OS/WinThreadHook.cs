using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 线程钩子：只钩当前线程，回调在本进程内，故不需要模块句柄
    /// </summary>
    public class Win32ThreadHook : WinProcHook
    {
        protected override IntPtr SetHook(int hookID, WinHookProc proc)
        {
            return WinHookAPI.SetWindowsHookEx(hookID, proc, IntPtr.Zero, WinHookAPI.GetCurrentThreadId());
        }
    }

    /// <summary>
    /// 64位系统的线程钩子：线程钩子不用模块句柄，与32位相同
    /// </summary>
    public class Win64ThreadHook : Win32ThreadHook
    {
    }
}
