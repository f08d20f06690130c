using System.Linq;
using log4net.Appender;
using Level = log4net.Core.Level;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.Log.Log4NetImpl;
using Xunit;

namespace WELSAVIO.Tests.Scoring
{
    /// <summary>
    /// J31: the scorer's logging (LoggerClient over log4net).
    /// </summary>
    [Collection("Scoring")]
    public class LoggerTests
    {
        [Fact]
        public void LoggerClient_WritesEachLevelThroughLog4Net()
        {
            ILogger logger = LoggerClient.GetLogger("WELSAVIO.Tests.Scoring.LoggerTests");
            Assert.IsType<Log4NetLog>(logger);
            var appender = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(appender);

            logger.Debug("d");
            logger.Info("i");
            logger.Warning("w");
            logger.Error("e");
            logger.Fatal("f");

            var events = appender.GetEvents().Where(e => e.LoggerName == "WELSAVIO.Tests.Scoring.LoggerTests").ToList();
            Assert.Equal(new[] { Level.Debug, Level.Info, Level.Warn, Level.Error, Level.Fatal }, events.Select(e => e.Level));
            Assert.Equal(new[] { "d", "i", "w", "e", "f" }, events.Select(e => e.RenderedMessage));
            log4net.LogManager.GetRepository().ResetConfiguration();
        }
    }
}
