/*
 * Wraps a log4net logger behind ILogger. log4net is configured once per AppDomain from a config
 * file beside the application, before any instance is built.
 */
using System.IO;

namespace TALVEVEX.DorsaLin.Log.Log4NetImpl
{
    public class Log4NetLog : ILogger
    {
        private readonly log4net.ILog logger;

        static Log4NetLog()
        {
            // RelativeSearchPath is null when no private bin path is set, so the base directory is
            // used instead.
            var dir = System.AppDomain.CurrentDomain.RelativeSearchPath ?? System.AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(dir, "IELog4Net.config");
            // ConfigureAndWatch reloads the configuration when the file changes on disk.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(path));
        }

        public Log4NetLog(string logClass)
        {
            logger = log4net.LogManager.GetLogger(logClass);
        }

        public void Debug(string message, params object[] args)
        {
            // The Format variant runs only when arguments are given, so a message containing
            // braces but no args is logged as-is without a format error.
            if (args != null && args.Length > 0) logger.DebugFormat(message, args); else logger.Debug(message);
        }

        public void Info(string message, params object[] args)
        {
            if (args != null && args.Length > 0) logger.InfoFormat(message, args); else logger.Info(message);
        }

        public void Warning(string message, params object[] args)
        {
            if (args != null && args.Length > 0) logger.WarnFormat(message, args); else logger.Warn(message);
        }

        public void Error(string message, params object[] args)
        {
            if (args != null && args.Length > 0) logger.ErrorFormat(message, args); else logger.Error(message);
        }

        public void Fatal(string message, params object[] args)
        {
            if (args != null && args.Length > 0) logger.FatalFormat(message, args); else logger.Fatal(message);
        }
    }
}
