using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>
    /// J7, J8: exercise and exam sessions through the example that plays the pages (examples/Sessions, compiled here
    /// with the server stand-in), run as its own process on a free port with the sample data of stubs/server.
    /// </summary>
    // Not beside EnvironmentTests: the full-screen exam locks and unlocks the screen through the same user policies.
    [Collection("ProgramProbe")]
    public class SessionTests
    {
        private static readonly string Root = Path.GetFullPath(Path.Combine(Here(), "..", "..", "..", ".."));

        private static string Here([CallerFilePath] string file = "")
        {
            return file;
        }

        private static readonly Lazy<string> Example = new Lazy<string>(() =>
        {
            var bin = Path.GetDirectoryName(typeof(WELSAVIO.Base.Form.WebForm).Assembly.Location);
            var exe = Path.Combine(ProgramKit.TempDir(), "Sessions.exe");
            var parameters = new CompilerParameters(new[]
            {
                "System.dll", "System.Core.dll", "System.Xml.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.IO.Compression.dll",
                "System.IO.Compression.FileSystem.dll", "Microsoft.CSharp.dll", Path.Combine(bin, "Newtonsoft.Json.dll"), Path.Combine(bin, "log4net.dll"),
                Path.Combine(bin, "WELSAVIO.exe")
            }, exe) { GenerateExecutable = true, CompilerOptions = "-main:Sessions.Program" };
            var results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters,
                Path.Combine(Root, "examples", "Sessions", "Program.cs"), Path.Combine(Root, "stubs", "server", "Server.cs"));
            Assert.False(results.Errors.HasErrors, string.Join("\n", System.Linq.Enumerable.Cast<string>(results.Output)));
            return exe;
        });

        /// <summary>Runs the example's flow with the program's server setting on a free port and returns what it printed.</summary>
        private static string Run(string flow)
        {
            var port = ProgramKit.FreePort();
            var dir = ProgramKit.TempDir();
            var exe = Path.Combine(dir, "Sessions.exe");
            File.Copy(Example.Value, exe);
            File.WriteAllText(exe + ".config", "<configuration><appSettings><add key=\"server\" value=\"http://127.0.0.1:" + port +
                "\"/></appSettings></configuration>");
            using (var process = ProgramKit.StartMono(exe, flow + " \"" + Path.Combine(Root, "stubs", "server", "data") + "\"", dir))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(300000))
                {
                    process.Kill();
                }

                Assert.True(output.Wait(10000));
                Assert.EndsWith("完成\n", output.Result);
                return output.Result;
            }
        }

        [Fact]
        public void Exercises_StartAnswerMarkSubmit_AndResumeFromTheServersLastRecord()
        {
            var output = Run("exercise");

            // 真题练习：选择题一对一错；各操作题改好作答文件后评分、上传（CRC64 与本机一致）；交卷
            Assert.Contains("选择题：C1 选 A → {\"IsCorrect\":true", output);
            Assert.Contains("选择题：C2 选 C → {\"IsCorrect\":false", output);
            Assert.Contains("评分：Word 10/10\n上次评分：Word 10/10\n上传 答题.docx：CRC64 一致", output);
            Assert.Contains("评分：WindowsBasic 10/10\n上次评分：WindowsBasic 10/10\n上传 docs/a.txt：CRC64 一致", output);
            Assert.Contains("成绩：Choice 2/4，Word 10/10，Excel 10/10，PowerPoint 10/10，WindowsBasic 10/10", output);
            // 缺少作答文件时交卷先提示
            Assert.Contains("提示页 answer-file-not-exists-tip.html：继续", output);
            // 考前预测：再次进入时恢复上次的选择与作答文件
            Assert.Contains("恢复的选择：C1A\n恢复的文件评分：Word 10/10", output);
        }

        [Fact]
        public void Exams_TimeOutSubmit_DelayPassword_HandSubmit_AndResumeFromTheLastState()
        {
            var output = Run("exam");

            Assert.Contains("页面提示：剩余 300 秒", output);
            Assert.Contains("时间到，自动交卷：True", output);
            Assert.Contains("页面脚本 savePaperProgressSync(true) → success", output);
            Assert.Contains("评分：Word 10/10", output);
            Assert.Contains("提示页 exam-finish.html：继续", output);
            Assert.Contains("成绩：Choice 2/4，Word 10/10，Excel 0/10，PowerPoint 0/10，WindowsBasic 0/10", output);
            // 中途关闭的考试再次登录时从上次状态恢复
            Assert.Contains("页面脚本 getLastExamState() → success \n会话：UP2，剩余 1800 秒，结束密码 8888\n恢复的选择：C1A", output);
        }
    }
}
