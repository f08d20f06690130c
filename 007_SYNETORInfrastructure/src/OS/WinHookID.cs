namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子ID 
    /// </summary> 
    public class WinHookID
    {
        // Hook Types 
        public const int WH_JOURNALRECORD = 0;
        public const int WH_JOURNALPLAYBACK = 1;
        //该键可以被拦截，拦截返回非零，中断传递返回0。
        public const int WH_KEYBOARD = 2;
        public const int WH_GETMESSAGE = 3;
        public const int WH_CALLWNDPROC = 4;
        public const int WH_CBT = 5;
        public const int WH_SYSMSGFILTER = 6;
        public const int WH_MOUSE = 7;
        public const int WH_HARDWARE = 8;
        public const int WH_DEBUG = 9;
        public const int WH_SHELL = 10;
        public const int WH_FOREGROUNDIDLE = 11;
        public const int WH_CALLWNDPROCRET = 12;
        //拦截系统按键操作
        public const int WH_KEYBOARD_LL = 13;
        //拦截鼠标操作
        public const int WH_MOUSE_LL = 14;
    }
}
