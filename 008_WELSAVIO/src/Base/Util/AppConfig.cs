using System.Configuration;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 程序配置文件（WELSAVIO.exe.config）中的设置
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// 服务端地址，取 appSettings 中的 server
        /// </summary>
        public static string GetServer()
        {
            return ConfigurationManager.AppSettings["server"];
        }
    }
}
