/*
 * Holds a replaceable process-wide logger factory that defaults to log4net; GetLogger asks it for
 * each named logger.
 */
using TALVEVEX.DorsaLin.Log.Log4NetImpl;

namespace TALVEVEX.DorsaLin.Log
{
    public static class LoggerClient
    {
        private static ILoggerFactory currentLogFactory = new Log4NetLogFactory();

        public static void SetCurrent(ILoggerFactory logFactory)
        {
            currentLogFactory = logFactory;
        }


        public static ILogger GetLogger(string logClass)
        {
            // Returns null if SetCurrent was passed null.
            return currentLogFactory != null ? currentLogFactory.Create(logClass) : null;
        }
    }
}
