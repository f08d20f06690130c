/*
 * Creates a new Log4NetLog for each requested log class name.
 */
namespace TALVEVEX.DorsaLin.Log.Log4NetImpl
{
    public class Log4NetLogFactory : ILoggerFactory
    {
        public ILogger Create(string logClass)
        {
            return new Log4NetLog(logClass);
        }
    }
}
