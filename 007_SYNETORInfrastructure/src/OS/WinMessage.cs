using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子收到的消息：钩子代码及其两个参数
    /// </summary>
    public class WinMessage
    {
        /// <summary>
        /// 钩子代码
        /// </summary>
        public int Code { get; private set; }
        /// <summary>
        /// 消息（如WM_KEYDOWN）
        /// </summary>
        public IntPtr WParam { get; private set; }
        /// <summary>
        /// 消息数据（低级键盘钩子时指向KBDLLHOOKSTRUCT）
        /// </summary>
        public IntPtr LParam { get; private set; }

        public WinMessage(int nCode, IntPtr wParam, IntPtr lParam)
        {
            Code = nCode;
            WParam = wParam;
            LParam = lParam;
        }
    }
}
