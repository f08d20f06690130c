using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 三种钩子都以同一方式安装，各子类只给出 SetWindowsHookEx 的模块句柄与线程
    /// </summary>
    public abstract class WinProcHook : WinHookBase
    {
        protected override IntPtr SetMouseHook(int hookID)
        {
            return SetHook(hookID, mouseHookProc);
        }

        protected override IntPtr SetKeyboardHook(int hookID)
        {
            return SetHook(hookID, keyboardHookProc);
        }

        protected override IntPtr SetSysMsgHook(int hookID)
        {
            return SetHook(hookID, sysMsgHookProc);
        }

        protected abstract IntPtr SetHook(int hookID, WinHookProc proc);
    }
}
