using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 低级键盘钩子消息结构（KBDLLHOOKSTRUCT的前三个字段；其后的time、dwExtraInfo不读取）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct KeyboardHookStruct
    {
        /// <summary>
        /// 虚拟键码
        /// </summary>
        public int vkCode;
        /// <summary>
        /// 硬件扫描码
        /// </summary>
        public int scanCode;
        /// <summary>
        /// 标志位（32即LLKHF_ALTDOWN，Alt键按下）
        /// </summary>
        public int flags;

        /// <summary>
        /// 从键盘钩子消息的lParam读出结构
        /// </summary>
        /// <param name="winMsg">钩子消息</param>
        /// <returns>键盘钩子结构</returns>
        public static KeyboardHookStruct MakeFromWinMsg(WinMessage winMsg)
        {
            return (KeyboardHookStruct)Marshal.PtrToStructure(winMsg.LParam, typeof(KeyboardHookStruct));
        }
    }
}
