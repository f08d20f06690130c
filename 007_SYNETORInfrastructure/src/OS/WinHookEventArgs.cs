using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子事件参数类 
    /// </summary>
    public class WinHookEventArgs : EventArgs
    {
        /// <summary>
        /// 钩子消息
        /// </summary>
        public WinMessage WinMsg { get; protected set; }
        /// <summary>
        /// 是否传递给下一个钩子
        /// </summary>
        public bool CallNext { get; set; }

        protected WinHookEventArgs()
        {
            CallNext = true;
        }

        /// <summary>
        /// 构造钩子事件参数
        /// </summary>
        /// <param name="winMsg">钩子消息</param>
        public WinHookEventArgs(WinMessage winMsg)
            : this()
        {
            WinMsg = winMsg;
        }

        /// <summary>
        /// 构造钩子事件参数
        /// </summary>
        /// <param name="winMsg">钩子消息</param>
        /// <param name="callNext">是否传递给下一个钩子</param>
        public WinHookEventArgs(WinMessage winMsg, bool callNext)
            : this()
        {
            WinMsg = winMsg;
            CallNext = callNext;
        }
    }
}
