// Stand-in for CefSharp's start-up API (the Chromium Embedded Framework binding; no renderer is
// built here): Cef, the process-wide CefSharpSettings, CefSettings and the custom scheme
// registration, with the members Program.Init uses. Settings are recorded; nothing is started.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public static class Cef
    {
        public static bool Initialize(CefSettingsBase settings)
        {
            return true;
        }

        // Chromium's own DPI awareness: Mono's windows scale themselves, there is nothing to switch on.
        public static void EnableHighDPISupport()
        {
        }
    }

    public static class CefSharpSettings
    {
        public static bool WcfEnabled { get; set; }

        public static bool LegacyJavascriptBindingEnabled { get; set; }

        public static TimeSpan WcfTimeout { get; set; }

        public static bool ShutdownOnExit { get; set; }
    }

    public enum LogSeverity
    {
        Default,
        Fatal
    }

    public class CefCustomScheme
    {
        public string SchemeName { get; set; }

        public ISchemeHandlerFactory SchemeHandlerFactory { get; set; }
    }

    public abstract class CefSettingsBase
    {
        public string Locale { get; set; }

        public bool MultiThreadedMessageLoop { get; set; }

        public LogSeverity LogSeverity { get; set; }

        public string LogFile { get; set; }

        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();

        // No browser here requests the scheme: an example or test calls its handler factory itself.
        public void RegisterScheme(CefCustomScheme scheme)
        {
        }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings : CefSettingsBase
    {
    }
}
