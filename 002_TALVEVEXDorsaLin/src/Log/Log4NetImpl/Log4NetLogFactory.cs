namespace TALVEVEX.DorsaLin.Log.Log4NetImpl
{
    /// <summary>
    /// 基于Log4Net实现的日志功能
    /// </summary>
    public class Log4NetLogFactory : ILoggerFactory
    {
        /// <summary>
        /// 创建日志对象
        /// </summary>
        /// <param name="logClass">类名</param>
        /// <returns>日志实例</returns>
        public ILogger Create(string logClass)
        {
            return new Log4NetLog(logClass);
        }
    }
}
