namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 钩子工厂类
    /// </summary>
    public static class WinHookFactory
    {
        /// <summary>
        /// 构造系统钩子
        /// </summary>
        /// <returns>系统钩子</returns>
        public static WinHookBase MakeWinSysHook()
        {
            if (WinOS.IsSys32())
            {
                return new Win32SysHook();
            }
            if(WinOS.IsSys64())
            {
                return new Win64SysHook();
            }
            return null;
        }

        /// <summary>
        /// 构造线程钩子
        /// </summary>
        /// <returns>线程钩子</returns>
        public static WinHookBase MakeWinThreadHook()
        {
            if (WinOS.IsSys32())
            {
                return new Win32ThreadHook();
            }
            if (WinOS.IsSys64())
            {
                return new Win64ThreadHook();
            }
            return null;
        }
    }
}
