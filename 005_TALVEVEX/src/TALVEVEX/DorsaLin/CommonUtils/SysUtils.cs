using SYNETOR.Infrastructure.SupportFunction;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 系统相关的工具方法
    /// </summary>
    public class SysUtils
    {
        /// <summary>
        /// 结束指定名称的所有进程（由ProcessHelper完成）
        /// </summary>
        /// <param name="processName">进程名称，例如WINWORD</param>
        public static void KillProcess(string processName)
        {
            ProcessHelper.KillProcess(processName);
        }
    }
}
