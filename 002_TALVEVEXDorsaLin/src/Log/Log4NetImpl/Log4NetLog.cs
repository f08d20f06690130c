namespace TALVEVEX.DorsaLin.Log.Log4NetImpl
{
    using log4net;

    /// <summary>
    /// 基于Log4net实现的日志功能的实现
    /// </summary>
    public class Log4NetLog : ILogger
    {
        private readonly ILog logger;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="logClass">类型</param>
        public Log4NetLog(string logClass)
        {
            this.logger = LogManager.GetLogger(logClass);
        }

        /// <summary>
        /// Debug方法
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="args">格式化参数</param>
        public void Debug(string message, params object[] args)
        {
            if (args != null && args.Length > 0) this.logger.DebugFormat(message, args);
            else this.logger.Debug(message);
        }

        /// <summary>
        /// 记录Info级别方法
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="args">格式化参数</param>
        public void Info(string message, params object[] args)
        {
            if (args != null && args.Length > 0) this.logger.InfoFormat(message, args);
            else this.logger.Info(message);
        }

        /// <summary>
        /// 记录Warning级别方法
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="args">格式化参数</param>
        public void Warning(string message, params object[] args)
        {
            if (args != null && args.Length > 0) this.logger.WarnFormat(message, args);
            else this.logger.Warn(message);
        }

        /// <summary>
        /// 记录Error级别方法
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="args">格式化参数</param>
        public void Error(string message, params object[] args)
        {
            if (args != null && args.Length > 0) this.logger.ErrorFormat(message, args);
            else this.logger.Error(message);
        }

        /// <summary>
        /// 记录Fatal级别方法
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="args">格式化参数</param>
        public void Fatal(string message, params object[] args)
        {
            if (args != null && args.Length > 0) this.logger.FatalFormat(message, args);
            else this.logger.Fatal(message);
        }
    }
}
