using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 安装钩子失败异常
    /// </summary>
    public class WinHookInstallFaultException : Exception
    {
        /// <summary>
        /// 钩子ID
        /// </summary>
        public int HookID { get; protected set; }

        /// <summary>
        /// 构造钩子安装错误
        /// </summary>
        /// <param name="hookID">钩子ID</param>
        public WinHookInstallFaultException(int hookID)
        {
            HookID = hookID;
        }
    }
}
