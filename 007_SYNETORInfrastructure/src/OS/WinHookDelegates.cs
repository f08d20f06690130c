using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子回调委托（与SetWindowsHookEx的HOOKPROC一致）
    /// </summary>
    /// <param name="nCode">钩子代码</param>
    /// <param name="wParam">消息</param>
    /// <param name="lParam">消息数据</param>
    /// <returns>传给CallNextHookEx的结果，或非零表示截取</returns>
    public delegate IntPtr WinHookProc(int nCode, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// 钩子事件委托
    /// </summary>
    public delegate void WinHookEventHandler(object sender, WinHookEventArgs e);
}
