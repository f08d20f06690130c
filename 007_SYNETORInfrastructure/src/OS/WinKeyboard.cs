using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SYNETOR.Infrastructure.OS
{
    public class WinKeyboard
    {
        #region 键盘常量

        public static readonly short VK_F1 = 0x70;
        public static readonly short VK_F2 = 0x71;
        public static readonly short VK_F3 = 0x72;
        public static readonly short VK_F4 = 0x73;
        public static readonly short VK_F5 = 0x74;
        public static readonly short VK_F6 = 0x75;
        public static readonly short VK_F7 = 0x76;
        public static readonly short VK_F8 = 0x77;
        public static readonly short VK_F9 = 0x78;
        public static readonly short VK_F10 = 0x79;
        public static readonly short VK_F11 = 0x7a;
        public static readonly short VK_F12 = 0x7b;

        public static readonly short VK_LEFT = 0x25;
        public static readonly short VK_UP = 0x26;
        public static readonly short VK_RIGHT = 0x27;
        public static readonly short VK_DOWN = 0x28;

        public static readonly short VK_NONE = 0;
        public static readonly short VK_ESCAPE = 0x1B;
        public static readonly short VK_EXECUTE = 0x2B;
        public static readonly short VK_CANCEL = 0x3;
        public static readonly short VK_RETURN = 0xD;
        public static readonly short VK_ACCEPT = 0x1E;
        public static readonly short VK_BACK = 0x8;
        public static readonly short VK_TAB = 0x9;
        public static readonly short VK_DELETE = 0x2E;
        public static readonly short VK_CAPITAL = 0x14;
        public static readonly short VK_NUMLOCK = 0x90;
        public static readonly short VK_SPACE = 0x20;
        public static readonly short VK_DECIMAL = 0x6E;
        public static readonly short VK_SUBTRACT = 0x6D;
        public static readonly short VK_ADD = 0x6B;
        public static readonly short VK_DIVIDE = 0x6F;
        public static readonly short VK_MULTIPLY = 0x6A;
        public static readonly short VK_INSERT = 0x2D;
        public static readonly short VK_OEM_1 = 0xba;//在美式键盘上，它是';:'键
        public static readonly short VK_OEM_PLUS = 0xbb;//在任何区域的键盘上，它都是'+'键
        public static readonly short VK_OEM_MINUS = 0xbd;//在任何区域的键盘上，它都是'-'键
        public static readonly short VK_OEM_2 = 0xbf;//在美式键盘上，它是'/?'键
        public static readonly short VK_OEM_3 = 0xc0;//在美式键盘上，它是'`~'键
        public static readonly short VK_OEM_4 = 0xdb;//在美式键盘上，它是'[{'键
        public static readonly short VK_OEM_5 = 0XDC;//在美式键盘上，它是'\|'键
        public static readonly short VK_OEM_6 = 0xdd;//在美式键盘上，它是']}'键
        public static readonly short VK_OEM_7 = 0xde;//在美式键盘上，它是''"'键
        public static readonly short VK_OEM_PERIOD = 0xbe;//在任何区域的键盘上，它都是'.'键
        public static readonly short VK_OEM_COMMA = 0xbc; //在任何区域的键盘上，它都是','键

        public static readonly short VK_SHIFT = 0x10;
        public static readonly short VK_CONTROL = 0x11;
        public static readonly short VK_MENU = 0x12;
        public static readonly short VK_LWIN = 0x5B;//左Windows键，(微软Natural Keyboard)
        public static readonly short VK_RWIN = 0x5C;//右Windows键，(微软Natural Keyboard)
        public static readonly short VK_APPS = 0x5D;//应用程序键，(微软Natural Keyboard)
        public static readonly short VK_LSHIFT = 0xA0;
        public static readonly short VK_RSHIFT = 0xA1;
        public static readonly short VK_LCONTROL = 0xA2;
        public static readonly short VK_RCONTROL = 0xA3;
        public static readonly short VK_LMENU = 0xA4;
        public static readonly short VK_RMENU = 0xA5;

        public static readonly short VK_SNAPSHOT = 0x2C;//打印屏幕
        public static readonly short VK_SCROLL = 0x91;//Scroll Lock
        public static readonly short VK_PAUSE = 0x13;//暂停键

        public static readonly short VK_HOME = 0x24;
        public static readonly short VK_NEXT = 0x22; //PageDown
        public static readonly short VK_PRIOR = 0x21;//PageUp
        public static readonly short VK_END = 0x23;

        public static readonly short VK_NUMPAD0 = 0x60;
        public static readonly short VK_NUMPAD1 = 0x61;
        public static readonly short VK_NUMPAD2 = 0x62;
        public static readonly short VK_NUMPAD3 = 0x63;
        public static readonly short VK_NUMPAD4 = 0x64;
        public static readonly short VK_NUMPAD5 = 0x65;
        public static readonly short VK_NUMPAD5NOTHING = 0x0C;//无任何作用
        public static readonly short VK_NUMPAD6 = 0x66;
        public static readonly short VK_NUMPAD7 = 0x67;
        public static readonly short VK_NUMPAD8 = 0x68;
        public static readonly short VK_NUMPAD9 = 0x69;

        public static readonly short KEYEVENTF_EXTENDEDKEY = 0x0001;
        public static readonly short KEYEVENTF_KEYUP = 0x0002;

        public static readonly int GWL_EXSTYLE = -20;
        public static readonly int WS_DISABLED = 0x08000000;
        public static readonly int WM_SETFOCUS = 7; //;获得焦点
        public static readonly short VK_D = 0x44;//D
        #endregion

        #region 封装函数

        [DllImport("user32")]
        public static extern int GetKeyState(int nVirtKey); //检测键盘

        [DllImport("user32")]
        public static extern short GetKeyState(Keys nVirtKey); //检测键盘

        /// <summary>
        /// 是否禁用系统键盘快捷方式。
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool IsShielded(KeyboardHookStruct keyboardHookStruct)
        {
            return Is_Window(keyboardHookStruct) ||//windows键
            Is_Alt_Tab(keyboardHookStruct) ||//Alt + Tab
            Is_Alt_F4(keyboardHookStruct) ||//Alt + F4
            Is_Alt_Space(keyboardHookStruct) ||//Alt + Space
            Is_Ctrl_Alt_Tab(keyboardHookStruct) ||//Ctrl + Alt + Tab
            Is_Esc_Ctrl_Alt_Shift(keyboardHookStruct) ||//Ctrl + Esc,Esc=27
            Is_Window_D(keyboardHookStruct);
        }

        /// <summary>
        /// 判断windows键。
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Window(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == VK_LWIN || keyboardHookStruct.vkCode == VK_RWIN);
        }

        ///  <summary>
        /// 判断Alt、Tab键组合
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_Tab(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == VK_TAB && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Alt + ESC
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_Esc(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == 27 && Control.ModifierKeys == Keys.Alt);
        }

        /// <summary>
        /// 判断是否是 Alt + F4
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_F4(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == 115 && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Alt + F7
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_F7(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == 118 && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Alt + F9
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_F9(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == VK_F9 && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Alt + F10
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_F10(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == VK_F10 && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Alt + Space
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Alt_Space(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == (Int32)VK_SPACE && keyboardHookStruct.flags == 32);
        }

        /// <summary>
        /// 判断是否是 Ctrl + Esc
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Ctrl_Esc(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == (Int32)VK_ESCAPE && Control.ModifierKeys == Keys.Control);
        }

        /// <summary>
        /// 判断是否是 Ctrl + Space
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Ctrl_Space(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == (Int32)VK_SPACE && Control.ModifierKeys == Keys.Control);
        }

        /// <summary>
        /// 判断是否是 Ctrl + Shift
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Ctrl_Shift(KeyboardHookStruct keyboardHookStruct)
        {
            return ((keyboardHookStruct.vkCode == VK_LSHIFT || keyboardHookStruct.vkCode == VK_RSHIFT || keyboardHookStruct.vkCode == 0x10000) && Control.ModifierKeys == Keys.Control);
        }

        /// <summary>
        /// 屏蔽Windows + D快捷键组合
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Window_D(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == VK_D && Control.ModifierKeys == Keys.LWin || keyboardHookStruct.vkCode == VK_D && Control.ModifierKeys == Keys.RWin);
        }

        /// <summary>
        /// 判断是否是Ctrl + Alt + Tab。
        /// 注：不兼容Windows7。
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Ctrl_Alt_Tab(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == 9 && (GetKeyState((int)Keys.Control) & 0x8000) != 0 && (GetKeyState((int)Keys.Alt) & 0x8000) != 0) ||
                (keyboardHookStruct.vkCode == 9 && WinKeyboard.GetCtrlPressed() && WinKeyboard.GetAltPressed());
        }

        /// <summary>
        /// 判断是否是Ctrl + Alt + Esc + Shift。
        /// 兼容Window7。
        /// </summary>
        /// <param name="keyboardHookStruct"></param>
        /// <returns></returns>
        public static bool Is_Esc_Ctrl_Alt_Shift(KeyboardHookStruct keyboardHookStruct)
        {
            return (keyboardHookStruct.vkCode == (Int32)VK_ESCAPE) && (WinKeyboard.GetCtrlPressed() || WinKeyboard.GetAltPressed() || WinKeyboard.GetShiftPressed());
        }

        /// <summary>
        /// 监听Shift键。
        /// </summary>
        /// <returns></returns>
        public static bool GetShiftPressed()
        {
            int keyState = WinKeyboard.GetKeyState(Keys.ShiftKey);
            return keyState > 1 || keyState < -1;
        }

        /// <summary>
        /// 监听Ctrl键。
        /// </summary>
        /// <returns></returns>
        public static bool GetCtrlPressed()
        {
            int keyState = WinKeyboard.GetKeyState(Keys.ControlKey);
            return keyState > 1 || keyState < -1;
        }

        /// <summary>
        /// 监听Alt键。
        /// </summary>
        /// <returns></returns>
        public static bool GetAltPressed()
        {
            int keyState = WinKeyboard.GetKeyState(Keys.Menu);
            return keyState > 1 || keyState < -1;
        }

        #endregion
    }
}
