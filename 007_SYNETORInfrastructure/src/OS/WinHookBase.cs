using System;
using System.Reflection;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子基类
    /// </summary>
    public abstract class WinHookBase
    {
        /// <summary>
        /// 操作系统消息钩子句柄
        /// </summary>
        protected IntPtr mouseHookPtr;
        /// <summary>
        /// 键盘消息钩子句柄
        /// </summary>
        protected IntPtr keyboardHookPtr;
        /// <summary>
        /// 系统消息钩子句柄
        /// </summary>
        protected IntPtr sysMsgHookPtr;
        /// <summary>
        /// 操作系统消息钩子委托
        /// </summary>
        protected WinHookProc mouseHookProc;
        /// <summary>
        /// 键盘消息钩子委托
        /// </summary>
        protected WinHookProc keyboardHookProc;
        /// <summary>
        /// 系统消息钩子委托
        /// </summary>
        protected WinHookProc sysMsgHookProc;

        /// <summary>
        /// 安装操作系统消息钩子
        /// </summary>
        /// <param name="hookID">钩子类型ID</param>
        /// <returns>句柄</returns>
        protected abstract IntPtr SetMouseHook(int hookID);

        /// <summary>
        /// 安装键盘消息钩子
        /// </summary>
        /// <param name="hookID">钩子类型ID</param>
        /// <returns>句柄</returns>
        protected abstract IntPtr SetKeyboardHook(int hookID);

        /// <summary>
        /// 安装系统消息钩子
        /// </summary>
        /// <param name="hookID">钩子类型ID</param>
        /// <returns>句柄</returns>
        protected abstract IntPtr SetSysMsgHook(int hookID);

        /// <summary>
        /// 获取模块
        /// </summary>
        /// <returns>模块</returns>
        public static Module GetDefaultModule()
        {
            return Assembly.GetExecutingAssembly().GetModules()[0];
        }

        #region 操作系统消息钩子

        /// <summary>
        /// 操作系统消息钩子事件
        /// </summary>
        public event WinHookEventHandler MouseEvent;

        /// <summary>
        /// 操作系统消息钩子事件触发
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void OnMouseEvent(object sender, WinHookEventArgs e)
        {
            if(MouseEvent != null)
            {
                MouseEvent(sender, e);
            }
        }

        #endregion

        #region 键盘消息钩子

        /// <summary>
        /// 键盘消息钩子事件
        /// </summary>
        public event WinHookEventHandler KeyboardEvent;

        /// <summary>
        /// 键盘消息钩子事件触发
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void OnKeyboardEvent(object sender, WinHookEventArgs e)
        {
            if (KeyboardEvent != null)
            {
                KeyboardEvent(sender, e);
            }
        }

        #endregion

        #region 系统消息钩子

        /// <summary>
        /// 系统消息钩子事件
        /// </summary>
        public event WinHookEventHandler SysMsgEvent;

        /// <summary>
        /// 系统消息钩子事件触发
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        protected void OnSysMsgEvent(object sender, WinHookEventArgs e)
        {
            if (SysMsgEvent != null)
            {
                SysMsgEvent(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// 构造钩子消息
        /// </summary>
        public WinHookBase()
        {
            mouseHookProc = new WinHookProc(MouseHookProc);
            keyboardHookProc = new WinHookProc(KeyboardHookProc);
            sysMsgHookProc = new WinHookProc(SysMsgHookProc);
        }

        /// <summary>
        /// 操作系统消息钩子指针
        /// </summary>
        /// <param name="nCode">钩子ID</param>
        /// <param name="wParam">消息</param>
        /// <param name="lParam">窗口句柄</param>
        /// <returns></returns>
        protected IntPtr MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            //处理
            WinHookEventArgs e = new WinHookEventArgs(new WinMessage(nCode, wParam, lParam));
            OnMouseEvent(this, e);
            //调用下一个钩子
            if (e.CallNext)
                return WinHookAPI.CallNextHookEx(mouseHookPtr, nCode, wParam, lParam);
            //截取消息防止被其他钩子捕获 
            return new IntPtr(1);
        }

        /// <summary>
        /// 键盘消息钩子指针
        /// </summary>
        /// <param name="nCode">钩子ID</param>
        /// <param name="wParam">消息</param>
        /// <param name="lParam">窗口句柄</param>
        /// <returns></returns>
        protected IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            //处理
            WinHookEventArgs e = new WinHookEventArgs(new WinMessage(nCode, wParam, lParam));
            OnKeyboardEvent(this, e);
            //调用下一个钩子
            if (e.CallNext)
                return WinHookAPI.CallNextHookEx(keyboardHookPtr, nCode, wParam, lParam);
            //截取消息防止被其他钩子捕获
            return new IntPtr(1);
        }

        /// <summary>
        /// 系统消息钩子指针
        /// </summary>
        /// <param name="nCode">钩子ID</param>
        /// <param name="wParam">消息</param>
        /// <param name="lParam">窗口句柄</param>
        /// <returns></returns>
        protected IntPtr SysMsgHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            //处理
            WinHookEventArgs e = new WinHookEventArgs(new WinMessage(nCode, wParam, lParam));
            OnSysMsgEvent(this, e);
            //调用下一个钩子 
            if (e.CallNext)
                return WinHookAPI.CallNextHookEx(sysMsgHookPtr, nCode, wParam, lParam);
            //截取消息防止被其他钩子捕获 
            return new IntPtr(1);
        }

        /// <summary>
        /// 安装操作系统消息钩子
        /// </summary>
        public void InstallMouseHook()
        {
            if (mouseHookPtr == IntPtr.Zero)
            {
                mouseHookPtr = SetMouseHook(WinHookID.WH_MOUSE_LL);
                if (mouseHookPtr == IntPtr.Zero)
                    throw new WinHookInstallFaultException(WinHookID.WH_MOUSE_LL);
            }
        }

        /// <summary>
        /// 卸载操作系统消息钩子
        /// </summary>
        public void UninstallMouseHook()
        {
            if (mouseHookPtr != IntPtr.Zero)
            {
                WinHookAPI.UnhookWindowsHookEx(mouseHookPtr);
                mouseHookPtr = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 安装键盘消息钩子
        /// </summary> 
        public void InstallKeyboardHook()
        {
            if (keyboardHookPtr == IntPtr.Zero)
            {
                keyboardHookPtr = SetKeyboardHook(WinHookID.WH_KEYBOARD_LL);
                if (keyboardHookPtr == IntPtr.Zero)
                    throw new WinHookInstallFaultException(WinHookID.WH_KEYBOARD_LL);
            }
        }

        /// <summary>
        /// 卸载键盘消息钩子 
        /// </summary>
        public void UninstallKeyboardHook()
        {
            if (keyboardHookPtr != IntPtr.Zero)
            {
                WinHookAPI.UnhookWindowsHookEx(keyboardHookPtr);
                keyboardHookPtr = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 安装系统消息钩子
        /// </summary>
        public void InstallSysMsgHook()
        {
            if (sysMsgHookPtr == IntPtr.Zero)
            {
                sysMsgHookPtr = SetSysMsgHook(WinHookID.WH_SYSMSGFILTER);
                if (sysMsgHookPtr == IntPtr.Zero)
                    throw new WinHookInstallFaultException(WinHookID.WH_SYSMSGFILTER);
            }
        }

        /// <summary>
        /// 卸载系统消息钩子
        /// </summary>
        public void UninstallSysMsgHook()
        {
            if (sysMsgHookPtr != IntPtr.Zero)
            {
                WinHookAPI.UnhookWindowsHookEx(sysMsgHookPtr);
                sysMsgHookPtr = IntPtr.Zero;
            }
        }
    }
}
