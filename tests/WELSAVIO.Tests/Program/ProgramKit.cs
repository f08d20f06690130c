using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>
    /// Test helpers for the program's jobs: temp folders, a local HTTP server, an STA thread, and a probe process
    /// (compiled here) that runs the program's code where it reads files beside itself or ends its process.
    /// </summary>
    internal static class ProgramKit
    {
        public static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the action on an STA thread (the program's windows need one) and rethrows its failure.</summary>
        public static void Sta(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "STA work timed out");
            if (failure != null)
            {
                throw new Exception("STA work failed", failure);
            }
        }

        /// <summary>Compiles the probe once (it calls the program's classes) and returns its path.</summary>
        private static readonly Lazy<string> Probe = new Lazy<string>(() =>
        {
            var dir = TempDir();
            var exe = Path.Combine(dir, "WelsavioProbe.exe");
            var bin = Path.GetDirectoryName(typeof(WELSAVIO.Base.Form.WebForm).Assembly.Location);
            var parameters = new CompilerParameters(new[]
            {
                "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", Path.Combine(bin, "WELSAVIO.exe")
            }, exe) { GenerateExecutable = true };
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, ProbeSource);
            Assert.False(results.Errors.HasErrors, string.Join("\n", System.Linq.Enumerable.Cast<string>(results.Output)));
            return exe;
        });

        private const string ProbeSource = @"
using System;
using System.Threading;
using System.Windows.Forms;
public static class Probe
{
    // Prints the first window that opens (title, client size, type) and closes message boxes.
    static void Watch()
    {
        var seen = false;
        new Thread(() =>
        {
            while (true)
            {
                Thread.Sleep(200);
                try
                {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is WELSAVIO.Base.Form.WebForm && !seen)
                    {
                        seen = true;
                        var w = (WELSAVIO.Base.Form.WebForm) f;
                        Console.WriteLine(""WINDOW "" + w.Text + "" "" + w.ClientSize.Width + ""x"" + w.ClientSize.Height + "" "" + w.GetBrowser().Address);
                    }
                    else if (!(f is WELSAVIO.Base.Form.WebForm))
                    {
                        // Mono's message box draws its text itself and keeps it in a field
                        var field = f.GetType().GetField(""msgbox_text"", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        Console.WriteLine(""MESSAGE "" + (field == null ? f.Text : field.GetValue(f)));
                        f.BeginInvoke(new Action(f.Close));
                        return;
                    }
                }
                }
                catch (InvalidOperationException)
                {
                    // the window list changed while it was read: read it again
                }
            }
        }) { IsBackground = true }.Start();
    }

    [STAThread]
    public static void Main(string[] args)
    {
        Watch();
        if (args[0] == ""start"")
        {
            typeof(WELSAVIO.Program).GetMethod(""Main"").Invoke(null, null);
        }
        else if (args[0] == ""serial"")
        {
            Console.WriteLine(""INSTID "" + WELSAVIO.Base.Util.UserMgr.Instance.GetInstallerOwnInstId());
        }
        else if (args[0] == ""resource"")
        {
            var stream = WELSAVIO.Base.Util.ResourceMgr.Instance().GetResource(args[1]);
            Console.WriteLine(""RESOURCE "" + (stream == null ? ""none"" : new System.IO.StreamReader(stream).ReadToEnd()));
        }
    }
}";

        /// <summary>Starts the probe with its folder as the program's folder; it finds the program in the test's bin folder.</summary>
        public static Process StartProbe(string dir, params string[] args)
        {
            var exe = Path.Combine(dir, "WelsavioProbe.exe");
            if (!File.Exists(exe))
            {
                File.Copy(Probe.Value, exe);
            }

            return StartMono(exe, string.Join(" ", args), dir);
        }

        /// <summary>Starts a program of this build under Mono in a folder, reading its output; it finds the program beside the tests.</summary>
        public static Process StartMono(string exe, string args, string dir)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
                WorkingDirectory = dir
            };
            info.EnvironmentVariables["LANG"] = "C.UTF-8";
            info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(typeof(WELSAVIO.Base.Form.WebForm).Assembly.Location);
            return Process.Start(info);
        }

        /// <summary>A port on 127.0.0.1 that no one listens on.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Reads the probe's lines until one starts with the prefix (or the timeout passes).</summary>
        public static string WaitLine(Process probe, string prefix, int seconds = 90)
        {
            var read = probe.StandardOutput.ReadLineAsync();
            var until = DateTime.Now.AddSeconds(seconds);
            while (read.Wait(until - DateTime.Now > TimeSpan.Zero ? until - DateTime.Now : TimeSpan.Zero))
            {
                if (read.Result == null)
                {
                    return null;
                }

                if (read.Result.StartsWith(prefix))
                {
                    return read.Result.Substring(prefix.Length);
                }

                read = probe.StandardOutput.ReadLineAsync();
            }

            return null;
        }
    }

    /// <summary>
    /// A server on this machine for the HTTP jobs: answers every request with the handler and records the requests.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, byte[], HttpListenerResponse, byte[]> _handler;

        public readonly List<string> Bodies = new List<string>();

        public string Url { get; }

        public LocalServer(Func<HttpListenerRequest, byte[], HttpListenerResponse, byte[]> handler)
        {
            _handler = handler;
            Url = "http://127.0.0.1:" + ProgramKit.FreePort();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    lock (Bodies)
                    {
                        Bodies.Add(System.Text.Encoding.UTF8.GetString(body.ToArray()));
                    }

                    var answer = _handler(context.Request, body.ToArray(), context.Response) ?? new byte[0];
                    context.Response.ContentLength64 = answer.Length;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // the client gave up the request (a cancelled upload)
                }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
