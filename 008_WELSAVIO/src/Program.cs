/*
 * Starts the desktop application by killing any other running copies and then taking a named mutex
 * so only one instance goes on. That instance sets up log4net and global exception logging, then
 * initializes Chromium through CefSharp with its switches and a custom vfs scheme. It then creates
 * the WSS singleton and runs a login WebForm as the main window until it closes. Init has to run
 * before any browser form is built, because Cef.Initialize is called there.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using log4net;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business;

namespace WELSAVIO
{
    public static class Program
    {
        /// <summary>
        /// Holds the WSS singleton for the life of the process; assigned once in RunInSingle.
        /// </summary>
        private static WSS _wss;

        [STAThread]
        public static void Main()
        {
            //杀其他已经打开的相同进程
            foreach (System.Diagnostics.Process process in NativeUtils.GetProgramProcesses())
            {
                // Skips the current process so the loop never kills itself.
                if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                {
                    while (!process.HasExited)
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch (Exception e) when (e is InvalidOperationException || e is System.ComponentModel.Win32Exception)
                        {
                            // 进程已退出（Mono 下被杀死的进程在回收前 HasExited 仍为 false，再次 Kill 即抛出上述异常之一）
                            break;
                        }
                    }
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The mutex is named after the product and owned from creation; the using keeps it
            // held for all of RunInSingle and releases it only when the window loop ends.
            // createNew is false when another copy took the name after the kill loop ran.
            using (new Mutex(true, Application.ProductName, out bool createNew))
            {
                if (createNew)
                {
                    RunInSingle();
                }
                else
                {
                    MessageBox.Show(@"程序已经启动");
                    // Kills rather than returning, so this process ends at once.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }

        private static void RunInSingle()
        {

            NativeUtils.InitEnvironment();
            try
            {
                // The relative path resolves against the working directory, not the exe folder; a
                // missing or bad file is ignored and logging is then left unconfigured.
                log4net.Config.XmlConfigurator.Configure(new FileInfo("./log4net.xml"));
            }
            catch (Exception)
            {
                //ignored
            }
            ILog log = LogManager.GetLogger(typeof(Program));

            // Exceptions thrown on the UI thread are logged here; the CatchException mode set next
            // sends them to this handler instead of the default error dialog.
            Application.ThreadException += (sender, args) =>
            {
                log.Error(args.Exception);
            };
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            
            // Covers exceptions from other threads; it only logs them and cannot stop the process
            // from terminating.
            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                if (args.ExceptionObject == null) return;
                if (args.ExceptionObject is Exception exception)
                {
                    log.Error("Unhandled exception ", exception);
                }
                else
                {
                    log.Error("Unhandled exception" + args.ExceptionObject);
                }
            };

            // Chromium must be initialized before WSS and the first browser form are created.
            Init();
            try
            {
                _wss = WSS.Instance;
            }
            catch (Exception e)
            {
                log.Warn("WSS initialize failure", e);
                throw new Exception("WSS initialize failure", e);
            }
            // Application.Run blocks until the login form closes, so everything after it runs at
            // shutdown.
            Application.Run(WebForm.CreateLocalFileBaseApplicationPath("登录",Pages.Instance.Login(),430,336,null,"Login"));
            Application.Exit();
        }

      

        private static void Init()
        {
             ILog log = LogManager.GetLogger(typeof(Program));
            var settings = new CefSettings();
            settings.Locale = "zh-CN";
            // CEF runs its own UI thread, so the WinForms loop does not have to pump CEF messages.
            settings.MultiThreadedMessageLoop = true;
            settings.LogSeverity = LogSeverity.Fatal;
            settings.LogFile = Application.StartupPath + "/Logs/Core.log";
            // Lets pages make cross-origin requests, including from vfs and local file URLs.
            settings.CefCommandLineArgs.Add("disable-web-security", "1");
            // Removes any preset value first, because Add on an existing key would throw.
            settings.CefCommandLineArgs.Remove("enable-system-flash");
            settings.CefCommandLineArgs.Add("enable-system-flash", "1");
            //开启cef支持自动播放
            settings.CefCommandLineArgs.Add("autoplay-policy", "no-user-gesture-required");
            settings.CefCommandLineArgs.Add("enable-media-stream", "0");
            settings.CefCommandLineArgs.Add("ppapi-flash-version", "32.0.0.270");
            settings.CefCommandLineArgs.Add("no-proxy-server", "1");
            settings.CefCommandLineArgs.Add("debug-plugin-loading", "0");
            settings.CefCommandLineArgs.Add("disable-plugins-discovery", "1");
            settings.CefCommandLineArgs.Add("disable-extensions", "1");
            settings.CefCommandLineArgs.Add("disable-pdf-extension", "1");
            settings.CefCommandLineArgs.Add("ppapi-flash-path", AppDomain.CurrentDomain.BaseDirectory + "/pepflashplayer.dll");
            // Formatted with the invariant culture so a factor of 1.25 is passed as "1.25", never
            // "1,25".
            string scaleFactor1 = UiUtil.GetScaleFactor().ToString(System.Globalization.CultureInfo.InvariantCulture);
            string scaleFactor2 = UiUtil.GetScaleFactorFromManagedObject().ToString(System.Globalization.CultureInfo.InvariantCulture);
            log.Info("Scale factor is "+scaleFactor1);
            settings.CefCommandLineArgs.Add("--force-device-scale-factor", scaleFactor1);
            settings.RegisterScheme(new CefCustomScheme
            {
                SchemeName = "vfs",
                SchemeHandlerFactory = new VfsSchemeHandler()
            });
            CefSharpSettings.WcfEnabled = true;
            // Legacy binding makes registered .NET objects available to page script without a
            // script-side bind call.
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;
            CefSharpSettings.WcfTimeout = TimeSpan.Zero;
            CefSharpSettings.ShutdownOnExit = true;
            Cef.Initialize(settings);
            
            Cef.EnableHighDPISupport();
        }

    }
}
