/*
 * Static entry point for logging: GetLogger asks the current factory, initially the Log4Net one,
 * for a new logger on each call.
 */
namespace TALVEVEX.DorsaLin.Log
{
    /// <summary>
    /// 日志功能的访问入口
    /// </summary>
    public static class LoggerClient
    {
        private static ILoggerFactory currentLogFactory = new Log4NetImpl.Log4NetLogFactory();

        /// <summary>
        /// 设置当前日志创建对象
        /// </summary>
        /// <param name="logFactory">日志创建对象</param>
        public static void SetCurrent(ILoggerFactory logFactory)
        {
            // Only loggers requested after this call come from the new factory; passing null makes
            // GetLogger return null.
            currentLogFactory = logFactory;
        }

        /// <summary>
        /// 获取指定类具体实现的实例的方法
        /// </summary>
        /// <param name="logClass">类名</param>
        /// <returns>Log对象</returns>
        public static ILogger GetLogger(string logClass)
        {
            ILoggerFactory factory = currentLogFactory;
            return factory != null ? factory.Create(logClass) : null;
        }
    }
}
