// Example: exercise and exam sessions, with this program playing the pages. The HTML pages are not in the repo
// and no JavaScript runs in the browser stand-in, so this program does what the pages would: it calls the
// objects the program binds to each window (EEngineWrapper, ExamEngineWrapper, WebForm, the app bar), answers
// the page scripts the program evaluates (ChromiumWebBrowser.ScriptHandler) with the server's answers in the
// {isSuccess, message, data} shape, plays the candidate (chooses options, edits the answer files) and prints
// what each step returned. The server stand-in (stubs/server) runs in this process on the port of the
// program's "server" setting (App.config).
// Usage: mono Sessions.exe [exercise|exam|all (default)] [data folder, default data/ beside the program]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using MMSystem.MMS.Http;
using Newtonsoft.Json.Linq;
using StubServer;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business;

namespace Sessions
{
    public static class Program
    {
        private const string Account = "stu01";
        private const string Papers = "\"paperId\":\"1001\",\"papers\":{\"array\":[{\"paperId\":\"1001\",\"paperName\":\"模拟卷\"}]}";

        // page script -> the server address (HostEnvironment key) the page posts to
        private static readonly Dictionary<string, string> Calls = new Dictionary<string, string>
        {
            { "getHighSpeedPaperDetails", "highSpeedGetPaperDetails" }, { "startExercise", "startHighSpeed" },
            { "saveExercisePartRecord", "saveHighSpeed" }, { "finishExercise", "saveHighSpeed" },
            { "getPaperDetails", "getPaperDetails" }, { "startTrueExam", "startTrueExam" },
            { "saveTrueExamActivePartRecord", "saveTrueExam" }, { "finishTrueExam", "saveTrueExam" },
            { "getExamPointPaperDetails", "getSpecialPaperDetails" }, { "startSpecial", "startSpecial" },
            { "saveSpecialActivePartRecord", "saveSpecial" }, { "finishSpecial", "saveSpecial" },
            { "getExamPredicationPaperDetails", "examPredicationGetPaperDetail" }, { "startExamPredication", "startExamPredication" },
            { "saveExamPredicationActivePartRecord", "saveExamPredication" }, { "finishExamPredication", "saveExamPredication" },
            { "getHomeworkPaperDetails", "homeworkGetPaperDetail" }, { "startHomework", "startHomework" },
            { "saveHomeworkActivePartRecord", "saveHomework" }, { "finishHomework", "saveHomework" },
            { "savePaperProgressSync", "simulationTestSave" }
        };

        private static readonly Dictionary<string, string> RecordTypes = new Dictionary<string, string>
        {
            { "Choice", "choose" }, { "Word", "work" }, { "Excel", "xml" }, { "PowerPoint", "ppt" }
        };

        // the candidate's work on each file-operation item: the answer file and the text changed in its package part
        private static readonly Dictionary<string, string[]> Work = new Dictionary<string, string[]>
        {
            { "Word", new[] { "答题.docx", "word/document.xml", "秋天", "春天" } },
            { "Excel", new[] { "答题.xlsx", "xl/workbook.xml", "$C$5", "$C$9" } },
            { "PowerPoint", new[] { "答题.pptx", "ppt/slides/slide1.xml", "numCol=\"3\"", "numCol=\"2\"" } },
            { "WindowsBasic", new[] { "docs/a.txt" } }
        };

        private static readonly HashSet<Form> Seen = new HashSet<Form>();
        private static readonly Dictionary<string, JArray> Uploads = new Dictionary<string, JArray>();
        private static WebForm _launcher;
        private static WebForm _page;
        private static bool _inExam;
        private static string _examSession;

        // the engine object bound to the window being played
        private static dynamic Engine => _page.GetBrowser().JavascriptObjectRepository[_inExam ? "ExamEngineWrapper" : "EEngineWrapper"];

        [STAThread]
        public static void Main(string[] args)
        {
            var flow = args.Length > 0 ? args[0] : "all";
            var server = new Server(new Uri(AppConfig.GetServer()).Port,
                args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.xml")));
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => Print("出错：" + e.Exception);
            Application.EnableVisualStyles();
            Cef.Initialize(new CefSettings());
            ChromiumWebBrowser.ScriptHandler = (browser, script) => Script(script);
            _page = _launcher = WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.Index(), -1, -1, null, "Main");
            _launcher.Shown += (sender, e) => new Thread(() => Play(flow)) { IsBackground = true }.Start();
            new System.Windows.Forms.Timer { Interval = 200, Enabled = true }.Tick += (sender, e) => Watch();
            Application.Run(_launcher);
            server.Dispose();
        }

        private static void Play(string flow)
        {
            try
            {
                var user = Post("login", "account", Account, "pwd", "123456")["data"];
                UserMgr.Instance.SetUserAuthInfo(user.ToString());
                UserMgr.Instance.SetLoginAccount(Account);
                UserMgr.Instance.SetRealName((string)user["realName"]);
                UserMgr.Instance.SetSoftwareConfig(new JObject { ["helpUrl"] = HostEnvironment.Instance.GetPropertyNoSerialize("server") }.ToString());
                Print("登录：" + user["realName"]);
                if (flow != "exam")
                {
                    Exercises();
                }

                if (flow != "exercise")
                {
                    Exam("Exam", "2001", "simulation");
                    Exam("Exam", "2003", "simulation", true);
                    Exam("Exam", "2003", "simulation");
                    Exam("Experience", "2002", "experience");
                }

                Print("完成");
            }
            catch (Exception e)
            {
                Print("失败：" + e);
            }

            Ui(() => _launcher.Close());
        }

        private static void Exercises()
        {
            var paper = Post("getPaperDetails", "paperId", "1001")["data"];
            var item = "{\"parts\":[{\"items\":[{\"sid\":\"W1\"}]}]}";
            var chapters = "\"chapterList\":{\"array\":[{\"chapterId\":\"1\",\"chapterName\":\"文字处理\",\"paperArray\":[{\"paperId\":\"1001\",\"sectionName\":\"页面设置\",\"paperData\":" + item + "}]}]}";
            var homework = "\"tastId\":\"3001\",\"isViewScore\":\"1\",\"isFullScreenLock\":\"0\",\"studentName\":\"张三\"";

            Exercise("RealExam", "{" + Papers + "}", "real-exam-main.html", () =>
            {
                Choice("real-exam-choice-question.html");
                foreach (var part in Work.Keys)
                {
                    FileOp(part);
                }

                Bar("Help");
                Close("window-wrapper.html");
                Engine.OpenTextAnalyzeWindow("W1");
                Print("解析窗口：" + Close("text-analyze.html").GetPropertyNoSerialize("url"));
                Submit("SubmitPaper", "real-exam-scoring-sum.html");
            });
            Exercise("Exercise", "{" + Papers + ",\"type\":\"Word\"}", "exercises-word-process.html", () =>
            {
                Engine.Redo("W1");
                FileOp("Word");
                Bar("ReQuestion");
            });
            Exercise("ExamPoint", "{\"paperId\":\"1001\",\"type\":\"Word\",\"itemId\":\"W1\"," + chapters + "}", "exam-point-word-process.html", () =>
            {
                Print("考点：" + JObject.Parse(Engine.GetActiveItem())["chapterName"]);
                FileOp("Word");
                Bar("ReQuestion");
            });
            // 考前预测：作答后离开，再次进入时从服务端的上次记录恢复作答与文件
            Exercise("ExamPredication", "{" + Papers + "}", "exam-predication-main.html", () =>
            {
                FileOp("Word");
                Choice("exam-predication-choice-question.html");
                Engine.Abort();
            });
            Exercise("ExamPredication", "{" + Papers + "}", "exam-predication-main.html", () =>
            {
                Print("恢复的选择：" + JObject.Parse(Engine.GetSubItemAnswerState("C1", "C1S"))["OptionSid"]);
                Engine.ActivePartByType("Word");
                Print("恢复的文件评分：" + Score(Engine.MarkActivePartWithCheck(true)));
                Submit("SubmitPaper", "real-exam-scoring-sum.html");
            });
            Exercise("Homework", "{" + Papers + "," + homework + "}", "home-work-main.html", () =>
            {
                Choice("real-exam-choice-question.html");
                FileOp("WindowsBasic");
                Submit("SubmitHomework", "homework-scoring-sum.html");
            });
            Exercise("HomeworkExplanation", "{\"paperId\":\"1001\",\"papers\":[" + paper + "]," + homework + "}", "home-work-main.html", () =>
            {
                Print("缺少的作答文件：" + Engine.DetermineMissingFileList());
                Bar("ExitExplanation");
            });
            Exercise("Preview", new JObject { ["paper"] = paper.ToString() }.ToString(), "preview-main.html", () =>
            {
                Choice(null);
                FileOp("Word");
                new Thread(() => Engine.SubmitWithoutCheck()).Start();
                Close("real-exam-scoring-sum.html");
            });
            Exercise("Explanation", "{\"paper\":" + paper + ",\"moduleId\":\"4\"}", "explanation-main.html", () =>
            {
                FileOp("Word");
                Engine.Abort();
            });
        }

        // starts an exercise from the launcher's page, plays its window and waits until it has closed
        private static void Exercise(string type, string args, string enterPage, Action play)
        {
            Begin("== 练习 " + type, false);
            Engine.Start(type, args);
            var reply = _page = WaitPage(enterPage);
            Print("会话：" + Engine.GetSessionId() + "，考生文件夹：" + Engine.GetKsDirectory());
            play();
            WaitClosed(reply);
        }

        // a new session starts from the launcher's page, with nothing uploaded yet
        private static void Begin(string title, bool exam)
        {
            Print(title);
            Uploads.Clear();
            _inExam = exam;
            _page = _launcher;
        }

        // an exam from the login page to the exit page; leave: the exam window is closed after the choice part
        private static void Exam(string type, string noticeId, string pages, bool leave = false)
        {
            Begin("== 考试 " + type, true);
            Engine.Start(type, "{\"noticeId\":\"" + noticeId + "\"}");
            _page = WaitPage(pages + "/login.html");
            var info = Post(type == "Exam" ? "simulationTestLogin" : "experiencePaper", "ticket", Account, "name", "张三", "noticeId", noticeId)["data"];
            _examSession = (string)info["userPaperId"];
            Engine.PreparePaper(info.ToString());
            var main = _page = WaitPage(pages + "/main.html");
            Print("会话：" + Engine.GetSessionId() + "，剩余 " + Engine.GetRemainDurationSeconds() + " 秒，结束密码 " + Engine.GetOverPassword());
            if ((bool)info["isHave"])
            {
                Print("恢复的选择：" + JObject.Parse(Engine.GetSubItemAnswerState("C1", "C1S"))["OptionSid"]);
            }

            if (Engine.GetRemainDurationSeconds() == 0)
            {
                var exit = WaitPage("exam-exit.html");
                Print("时间到，自动交卷：" + !Engine.IsManuallySubmit());
                // 监考输入延时密码，加时 30 分钟
                if ("6666" == Engine.GetDelayPassword())
                {
                    Engine.HandleTimeAdded(30);
                }

                WaitClosed(exit);
                Print("加时后剩余 " + Engine.GetRemainDurationSeconds() + " 秒");
            }

            Engine.StartChoice();
            var choice = WaitPage("simulation/reply-choice.html");
            Answer();
            Bar("SubmitChoice");
            WaitClosed(choice);
            if (leave)
            {
                Print("考试窗口被关闭");
                Ui(() => main.Close(true));
                WaitClosed(main);
                return;
            }

            FileOp("Word");
            Submit("SubmitPaper", "simulation/exam-scoring-sum.html");
            Close(pages + "/exam-exit.html");
            WaitClosed(main);
        }

        private static void Choice(string page)
        {
            Engine.StartChoiceQuestion();
            var choice = page == null ? null : WaitPage(page);
            Answer();
            if (choice != null)
            {
                Bar("SubmitChoice");
                WaitClosed(choice);
            }
        }

        // the candidate answers the first choice item right and the second wrong
        private static void Answer()
        {
            Print("选择题：" + JObject.Parse(Engine.FirstItem())["Sid"] + " 选 A → " + Engine.SetUserActionWithActive("C1S", "C1A"));
            Print("选择题：" + JObject.Parse(Engine.NextItem())["Sid"] + " 选 C → " + Engine.SetUserActionWithActive("C2S", "C2C"));
        }

        // the candidate does a file-operation item (edits the answer file or makes the asked file); the page marks
        // the item, shows its previous mark and, in an exercise, uploads the changed files and loads them back
        private static void FileOp(string part)
        {
            Engine.ActivePartByType(part);
            var work = Work[part];
            var file = Path.Combine((string)Engine.GetKsDirectory(), work[0]);
            if (work.Length == 1)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "a");
            }
            else
            {
                Edit(file, work[1], work[2], work[3]);
            }

            Print("评分：" + Score(_inExam ? Engine.MarkActivePart() : Engine.MarkActivePartWithCheck(true)));
            Print("上次评分：" + Score(Engine.ActivePartPreviousMarkRecord()));
            if (!_inExam)
            {
                Upload(Engine.CollectActiveItemModifiedRes());
            }
        }

        private static void Submit(string button, string scorePage)
        {
            Bar(button);
            var sum = WaitPage(scorePage);
            Print("成绩：" + Score(Engine.GetLastPaperMarkRecord()));
            Ui(() => sum.Close());
        }

        private static void Upload(string collected)
        {
            var modified = JObject.Parse(collected);
            var files = new JArray();
            foreach (var file in modified["Files"])
            {
                var answer = JObject.Parse(HttpUtil.UploadFile(HostEnvironment.Instance.GetPropertyNoSerialize("uploadResource"),
                    new Dictionary<string, string> { { "userPaperId", (string)Engine.GetSessionId() } },
                    new Dictionary<string, string> { { "file", (string)file["LocalFile"] } }, null))["data"];
                Print("上传 " + file["Name"] + "：CRC64 " + ((string)answer["crc64"] == (string)file["Crc64"] ? "一致" : "不一致"));
                files.Add(new JObject { ["dataUrl"] = answer["url"], ["fileName"] = file["Name"], ["crc64"] = file["Crc64"] });
            }

            Uploads[(string)modified["ItemSid"]] = files;
            Engine.CopyRemoteResource2KsDir(new JObject { ["type"] = "FileOp", ["data"] = new JArray(files.Select(f =>
                new JObject { ["url"] = f["dataUrl"], ["crc64"] = f["crc64"], ["fileName"] = f["fileName"] })) }.ToString());
        }

        // the page scripts the program evaluates
        private static JavascriptResponse Script(string script)
        {
            var name = script.Substring(0, script.IndexOf('('));
            var args = script.Substring(name.Length + 1).TrimEnd(')').Split(',').Select(a => a.Trim()).ToArray();
            JObject reply;
            string key;
            if (name.StartsWith("refresh"))
            {
                return new JavascriptResponse { Success = true };
            }

            if (name.StartsWith("show"))
            {
                Print("页面提示：剩余 " + args[0] + " 秒");
                return new JavascriptResponse { Success = true };
            }

            if (name == "startExamSession")
            {
                reply = Post("simulationTestStart", "sid", args[0], "noticeId", args[1], "pid", args[2], "ticket", Account);
            }
            else if (name == "getLastExamState" || name == "getPaperLastScoringRecord")
            {
                reply = Post(_inExam ? "simulationTestLastState" : "paperScoringRecord", "userPaperId", _inExam ? _examSession : (string)Engine.GetSessionId());
            }
            else if (name.StartsWith("get") || name.StartsWith("start"))
            {
                reply = Post(Calls[name], "paperId", args[0], "tastId", args.Length > 1 ? args[1] : "");
            }
            else if (Calls.TryGetValue(name, out key))
            {
                var finish = name.StartsWith("finish") || args[0] == "true";
                reply = Post(key, "userPaperId", (string)Engine.GetSessionId(), "records", Records().ToString(), "finish", finish ? "true" : "false");
            }
            else
            {
                return new JavascriptResponse { Success = false, Message = "页面没有脚本 " + name };
            }

            Print("页面脚本 " + script + " → " + (reply == null ? "网络错误" : reply["status"] + " " + reply["message"]));
            return new JavascriptResponse
            {
                Success = true,
                Result = (reply == null ? new JObject { ["isSuccess"] = false, ["message"] = "网络错误" }
                    : new JObject { ["isSuccess"] = true, ["message"] = "", ["data"] = reply }).ToString()
            };
        }

        // the reply records the page saves: each item's score, the chosen option, the uploaded files
        private static JArray Records()
        {
            var records = new JArray();
            foreach (var mark in JArray.Parse(Engine.MarkPaper()))
            {
                var itemId = (string)mark["ItemSid"];
                JArray files;
                string type;
                RecordTypes.TryGetValue((string)mark["PartType"], out type);
                records.Add(new JObject
                {
                    ["itemId"] = itemId, ["type"] = type, ["score"] = mark["Score"],
                    ["useAnswer"] = (string)mark["ReplyOptionSid"] == null ? null : new JObject
                    {
                        ["replyOptionSid"] = mark["ReplyOptionSid"], ["partId"] = mark["PartId"], ["itemId"] = itemId, ["subItemId"] = mark["SubItemSid"]
                    }.ToString(),
                    ["resourceArray"] = Uploads.TryGetValue(itemId, out files) ? files : new JArray()
                });
            }

            return records;
        }

        private static JObject Post(string key, params string[] form)
        {
            var data = new Dictionary<string, object>();
            for (var i = 0; i < form.Length; i += 2)
            {
                data[form[i]] = form[i + 1] ?? "";
            }

            var answer = HttpUtil.Post(HostEnvironment.Instance.GetPropertyNoSerialize(key), data);
            return answer == null ? null : JObject.Parse(answer);
        }

        private static string Score(string marks)
        {
            return string.Join("，", JArray.Parse(marks).GroupBy(m => (string)m["PartType"])
                .Select(g => g.Key + " " + g.Sum(m => (double)m["Score"]) + "/" + g.Sum(m => (double)m["TotalScore"])));
        }

        // the candidate's change to an Office answer file: one text replaced in one part of the package
        private static void Edit(string file, string part, string from, string to)
        {
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Update))
            {
                var entry = zip.GetEntry(part);
                string xml;
                using (var reader = new StreamReader(entry.Open()))
                {
                    xml = reader.ReadToEnd();
                }

                entry.Delete();
                using (var writer = new StreamWriter(zip.CreateEntry(part).Open()))
                {
                    writer.Write(xml.Replace(from, to));
                }
            }
        }

        private static void Bar(string button)
        {
            Ui(() => Application.OpenForms.OfType<FormAppBar>().Last(bar => bar.Visible)).ButtonClicked(button);
        }

        // answers the tip dialogs as their pages' "continue" button does, and closes message boxes
        private static void Watch()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !Seen.Contains(f)).ToList())
            {
                var page = (form as WebForm)?.GetBrowser().Address ?? "";
                if (page.EndsWith("-tip.html") || page.EndsWith("finish.html"))
                {
                    Seen.Add(form);
                    Print("提示页 " + Path.GetFileName(page) + "：继续");
                    form.DialogResult = DialogResult.Yes;
                }
                else if (!(form is WebForm) && !(form is LoadingForm))
                {
                    Seen.Add(form);
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Print("消息框：" + (text == null ? form.Text : text.GetValue(form)));
                    form.Close();
                }
            }
        }

        private static WebForm WaitPage(string page)
        {
            for (var i = 0; i < 600; i++)
            {
                var form = Ui(() =>
                {
                    var found = Application.OpenForms.OfType<WebForm>().FirstOrDefault(f => f.Visible && !Seen.Contains(f) && f.GetBrowser().Address.EndsWith(page));
                    if (found != null)
                    {
                        Seen.Add(found);
                    }

                    return found;
                });
                if (form != null)
                {
                    Ui(() => { });
                    return form;
                }

                Thread.Sleep(100);
            }

            throw new TimeoutException("页面没有打开：" + page);
        }

        // waits for the page's window, closes it as its page does and returns the values the page was given
        private static HostEnvironment Close(string page)
        {
            var form = WaitPage(page);
            Ui(() => form.Close());
            return (HostEnvironment)form.GetBrowser().JavascriptObjectRepository["HostEnvironment"];
        }

        private static void WaitClosed(Form form)
        {
            for (var i = 0; !Ui(() => form.IsDisposed || !form.Visible); i++)
            {
                if (i == 600)
                {
                    throw new TimeoutException("窗口没有关闭：" + form.GetType().Name);
                }

                Thread.Sleep(100);
            }
        }

        private static T Ui<T>(Func<T> func)
        {
            return (T)_launcher.Invoke(func);
        }

        private static void Ui(Action action)
        {
            _launcher.Invoke(action);
        }

        private static void Print(string line)
        {
            Console.WriteLine(line);
        }
    }
}
