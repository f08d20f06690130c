using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using CefSharp;
using CefSharp.WinForms;
using SYNETOR.Infrastructure.OS;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.Util;
using WELSAVIO.Business;
using WELSAVIO.Business.Exam;
using WELSAVIO.Business.ExamPoint;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J12 and J8's timer, time alert and screen lock: the exam environment on this machine.</summary>
    [Collection("ProgramProbe")]
    public class EnvironmentTests
    {
        private const string Office = @"HKEY_CURRENT_USER\Software\Microsoft\Office\14.0\";

        /// <summary>An exam engine that is the active window's engine and runs one timer tick at a given remaining time.</summary>
        private class TickingExamEngine : ExamEngine
        {
            public TickingExamEngine(WebForm launcher) : base(launcher)
            {
                PushForm(launcher);
            }

            public void Tick(ulong remainMilliseconds)
            {
                PaperTimer = new LocalTimer(remainMilliseconds);
                ProcessTimerUpdated();
            }
        }

        [Fact]
        public void InitEnvironment_EmptiesRecentFiles_SetsTheOfficeTools_AndClosesListedBrowsers()
        {
            var config = ProgramKit.TempDir();
            var recent = Directory.CreateDirectory(Path.Combine(config, "Microsoft", "Windows", "Recent")).FullName;
            File.WriteAllText(Path.Combine(recent, "old.docx.lnk"), "");
            WinRegistry.SetStringValue(Office + @"Word\File MRU", "Item 1", "old.docx", true);
            var name = "envbrw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var browserExe = Path.Combine(config, name);
            File.Copy("/bin/sleep", browserExe);
            var browser = Process.Start(browserExe, "60");
            var previousConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try
            {
                UserMgr.Instance.SetLoginAccount("envstu");
                UserMgr.Instance.SetUserAuthInfo("{\"userid\":7,\"killProcessList\":[\"" + name + "\"]}");
                string ks = null;
                ProgramKit.Sta(() =>
                {
                    var launcher = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.Index());
                    var engine = new ExamPointEngine(launcher);
                    engine.InitEnvironment();
                    ks = engine.GetKsDirectory();
                    launcher.Dispose();
                });

                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "C:/WELSAVIO_KSWJJ", "envstu"), ks);
                Assert.Equal(new[] { Path.Combine(recent, "envstu.lnk") }, Directory.GetFiles(recent));
                Assert.True(browser.WaitForExit(5000), "the listed browser still runs");
                Assert.Null(WinRegistry.GetStringValue(Office + @"Word\File MRU", "Item 1"));
                Assert.Equal(1u, WinRegistry.GetDWordValue(Office + @"Excel\Security\ProtectedView", "DisableInternetFilesInPV"));
                Assert.Equal(ks, WinRegistry.GetStringValue(Office + @"Word\Options", "DOC-PATH"));
                Assert.Equal(ks, WinRegistry.GetStringValue(Office + @"Word\Options", "PICTURE-PATH"));
                Assert.Equal(ks, WinRegistry.GetStringValue(Office + @"Excel\Options", "DefaultPath"));
                Assert.Equal(ks, WinRegistry.GetStringValue(Office + @"PowerPoint\RecentFolderList", "Default"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfig);
                if (!browser.HasExited) browser.Kill();
                browser.WaitForExit();
                Directory.Delete(config, true);
            }
        }

        [Fact]
        public void CloseLockedProcess_ClosesTheProcessThatHoldsAnAnswerFile()
        {
            UserMgr.Instance.SetLoginAccount("lockstu" + Guid.NewGuid().ToString("N").Substring(0, 6));
            AbstractPaperEngine engine = null;
            ProgramKit.Sta(() => engine = new ExamPointEngine(WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.Index())));
            var ks = engine.GetKsDirectory();
            var answer = Path.Combine(ks, "答题.docx");
            File.WriteAllText(answer, "answer");
            var holderExe = Path.Combine(ks, "rmhold" + Guid.NewGuid().ToString("N").Substring(0, 8));
            File.Copy("/usr/bin/tail", holderExe);
            var holder = Process.Start(holderExe, "-n 0 -f \"" + answer + "\"");
            try
            {
                var locking = new List<string>();
                for (var wait = 0; wait < 50 && locking.Count == 0; wait++, Thread.Sleep(100))
                {
                    locking = FileLockDetectUtils.GetExecutableByLockingFile(ks);
                }
                Assert.Equal(new[] { holderExe }, locking);

                engine.CloseLockedProcess();
                Assert.True(holder.WaitForExit(5000), "the process holding the answer file still runs");
            }
            finally
            {
                if (!holder.HasExited) holder.Kill();
                Directory.Delete(ks, true);
            }
        }

        [Fact]
        public void LocalTimer_UpAdvances_AndDownCountsToZero()
        {
            var up = new LocalTimer(0, TimerType.Up);
            var down = new LocalTimer(1500, TimerType.Down);
            // The down timer's inner timer fires once per start, so each reading follows its own tick however late the thread pool runs it.
            ((System.Timers.Timer) typeof(LocalTimer).GetField("mInnerTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(down)).AutoReset = false;
            var downTicks = new BlockingCollection<ulong>();
            down.Elapsed += timer => downTicks.Add(timer.GetRemainDuration());
            up.StartTimer();
            down.StartTimer();
            var readings = new List<ulong>();
            for (var tick = 0; tick < 3; tick++)
            {
                if (tick > 0)
                {
                    down.PauseTimer();
                    down.ResumeTimer();
                }
                Assert.True(downTicks.TryTake(out var remain, TimeSpan.FromSeconds(60)), "no down tick");
                readings.Add(remain);
            }
            for (var wait = 0; wait < 600 && up.GetRemainDuration() < 2000; wait++) Thread.Sleep(100);
            up.StopTimer();
            down.StopTimer();

            Assert.True(up.GetRemainDuration() >= 2000, "up timer at " + up.GetRemainDuration());
            Assert.Equal(new ulong[] { 500, 0, 0 }, readings);
            Assert.Equal(TimerState.Destroyed, down.GetState());
        }

        [Fact]
        public void TimeAlert_ShowsTheTipOnceWhenFiveMinutesRemain()
        {
            var scripts = new List<string>();
            var previous = ChromiumWebBrowser.ScriptHandler;
            ChromiumWebBrowser.ScriptHandler = (browser, script) =>
            {
                lock (scripts) scripts.Add(script);
                return new JavascriptResponse { Success = true };
            };
            try
            {
                ProgramKit.Sta(() =>
                {
                    var launcher = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.Index());
                    launcher.Show();
                    var engine = new TickingExamEngine(launcher);
                    engine.Tick(301000);
                    engine.Tick(299000);
                    engine.Tick(298000);
                    launcher.Close(true);
                });
            }
            finally
            {
                ChromiumWebBrowser.ScriptHandler = previous;
            }

            Assert.Equal(new[] { "showTimeTip(300)" }, scripts);
        }

        [Fact]
        public void ScreenLock_HooksTheKeyboard_ShieldsSystemKeys_AndUnlocks()
        {
            ProgramKit.Sta(() =>
            {
                var launcher = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.Index());
                var engine = new TickingExamEngine(launcher);
                engine.LockScreen();
                var hook = (WinHookBase) typeof(AbstractPaperEngine).GetField("_winHookBase", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
                Assert.NotEqual(IntPtr.Zero, HookHandle(hook));
                Assert.True(WinTaskManager.IsShielding(WinTaskManager.CADType.DisableTaskMgr));
                Assert.Equal(new IntPtr(1), PressKey(hook, WinKeyboard.VK_LWIN));
                Assert.Equal(IntPtr.Zero, PressKey(hook, 0x41));

                engine.UnlockScreen();
                Assert.False(WinTaskManager.IsShielding(WinTaskManager.CADType.DisableTaskMgr));
                Assert.Equal(IntPtr.Zero, PressKey(hook, WinKeyboard.VK_LWIN));

                engine.DestroyOsController();
                Assert.Equal(IntPtr.Zero, HookHandle(hook));
                launcher.Close(true);
            });
        }

        private static IntPtr HookHandle(WinHookBase hook)
        {
            return (IntPtr) typeof(WinHookBase).GetField("keyboardHookPtr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hook);
        }

        /// <summary>Calls the installed keyboard hook procedure as the system does for a key press (WM_KEYDOWN).</summary>
        private static IntPtr PressKey(WinHookBase hook, int vkCode)
        {
            var proc = (WinHookProc) typeof(WinHookBase).GetField("keyboardHookProc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hook);
            var key = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(KeyboardHookStruct)));
            try
            {
                Marshal.StructureToPtr(new KeyboardHookStruct { vkCode = vkCode }, key, false);
                return proc(0, new IntPtr(0x100), key);
            }
            finally
            {
                Marshal.FreeHGlobal(key);
            }
        }
    }
}
