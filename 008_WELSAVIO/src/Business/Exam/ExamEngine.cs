/*
 * Runs a simulated exam as a stack of browser-hosted forms: the launcher is hidden, an entry page
 * is shown, and closing that page either returns to the launcher or opens the main answering page
 * with an app bar and a countdown timer. Paper data from a server response is deserialized, its
 * questions are prepared in a per-ticket directory, and a session is started or recovered by
 * calling script functions in the active page and waiting on their results. Submission, choice
 * answering, scoring and exit pages each push a form and pop it when it closes, so push and pop
 * order must match the nesting of windows. Instance caches one engine in a static field that
 * OnDestroyInstance clears, so a later call builds a fresh engine.
 */
using CefSharp;
using SYNETOR.CBT.Core.EnvironmentDetection;
using SYNETOR.Infrastructure.Json;
using SYNETOR.Infrastructure.SupportFunction;
using SYNETOR.QB.DomainModel.Entity;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Base.Util.FS;
using WELSAVIO.Business.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELSAVIO.Business.Exam
{
    public class ExamEngine : AbstractPaperEngine
    {
        /// <summary>
        /// Compared with the entry form's CloseCase when it closes; a match sends control back to
        /// the launcher and tears the engine down instead of opening the main page.
        /// </summary>
        public const string DirectExitCloseCause = "ExitSimulationExam";

        /// <summary>
        /// Set inside PreparePaper; GetKsDirectory, StartSession, CreateTimer and GetKsName read it
        /// without a null check, so they must run after paper preparation has succeeded.
        /// </summary>
        private PaperInfo PaperInfo { get; set; }
        /// <summary>
        /// Holds what StartSession returned: the recovery session id for a resumed exam, or the
        /// userPaperId reported by the page for a new one.
        /// </summary>
        protected string Session { get; set; }
        protected FormAppBar AppBar { get; set; }

        /// <summary>
        /// Adopted from the paper info only while still blank, then overwritten by StartSession;
        /// exposed through GetOverPassword and GetDelayPassword.
        /// </summary>
        private String EndPassword { get; set; }
        private String DelayPassword { get; set; }

        /// <summary>
        /// Raised by HandleTimeAdded and read by the exit page's close handler, which then reshows
        /// the answering form instead of closing it and resets the flag.
        /// </summary>
        private Boolean IsAddedTime { get; set; }

        /// <summary>
        /// Hidden while the exam runs and shown again on direct exit or when the main page closes;
        /// set to null by OnDestroyInstance.
        /// </summary>
        private WebForm _launcher;
        private static ExamEngine _instance;

        protected string StartArgs { get; set; }

        public string GetStartArgs()
        {
            return StartArgs;
        }

        /// <summary>
        /// A null launcher is rejected at once, because Start, StartInternal and the exit paths all
        /// use it.
        /// </summary>
        protected ExamEngine(WebForm launcher)
        {
            _launcher = launcher ?? throw new Exception();
        }

        /// <summary>
        /// Gives the same path that PreparePaper builds from the ticket number, creating the folder
        /// if it is missing so callers can write into it straight away.
        /// </summary>
        public override string GetKsDirectory()
        {
            string ksDir = Path.Combine(FileSynchronizer.KsFileDirectory, PaperInfo.KsTicketNumber);

            if (!Directory.Exists(ksDir))
            {
                Directory.CreateDirectory(ksDir);
            }

            return ksDir;
        }

        /// <summary>
        /// Invoke is synchronous, so StartInternal always runs on the launcher's UI thread and has
        /// finished when Start returns.
        /// </summary>
        public void Start(string args)
        {
            if (_launcher.InvokeRequired)
            {
                _launcher.Invoke(new Action(() => StartInternal(args)));
                return;
            }

            StartInternal(args);
        }

        protected virtual void StartInternal(string argsVal)
        {
            StartArgs = argsVal;
            // The launcher is pushed first so it stays under the entry form; EnterMainPage's close
            // handler later pops twice to reach it again.
            this.PushForm(_launcher);
            _launcher.Hide();
            var webForm =
                WebForm.CreateLocalFileBaseApplicationPath(null, GetEntryPageURL(),
                -1, -1);
            this.PushForm(webForm);
            // After the pop the launcher is the active form; a direct-exit cause unlocks the
            // screen, restores the launcher and destroys the instance, while any other cause posts
            // EnterMainPage through BeginInvoke so it runs after this close event has finished.
            webForm.FormClosed += (sender, args) =>
            {
                PopForm();
                if (webForm.CloseCase == DirectExitCloseCause)
                {
                    OnExit();
                    _launcher.BlockPositionOutWorkArea = true;
                    _launcher.Show();
                    _launcher.Activate();
                    OnDestroyInstance();
                    return;
                }

                ActiveForm().BeginInvoke(new Action(this.EnterMainPage));
            };
            // The OnEnter hook fires only once the entry page is first on screen.
            webForm.Shown += (sender, args) => OnEnter();
            webForm.WindowState = FormWindowState.Maximized;
            webForm.ShowInTaskbar = false;
            webForm.Show();
        }

        protected virtual string GetEntryPageURL()
        {
            return Pages.Instance.SimulationLogin();
        }

        public virtual void OnEnter()
        {

        }

        /// <summary>
        /// By default leaving the entry page undoes any screen lock taken during the exam.
        /// </summary>
        public virtual void OnExit()
        {
            this.UnlockScreen();
        }

        /// <summary>
        /// The launcher argument is ignored once an engine exists: a second call with another
        /// launcher returns the first engine, still bound to its original launcher.
        /// </summary>
        public static ExamEngine Instance(WebForm launcher)
        {
            if (_instance != null)
                return _instance;

            return _instance = new ExamEngine(launcher);
        }

        public static bool IsNoInstance()
        {
            return _instance == null;
        }

        /// <summary>
        /// Empties both the original-resource folder and the ticket folder before questions are
        /// loaded; a failure is written to the console and rethrown, so paper preparation stops
        /// there.
        /// </summary>
        protected virtual void InitializeKsDirectory(string ksDirectory)
        {
            try
            {
                SYNETOR.Infrastructure.IO.FileUtils.EnsureDirectoryEmpty(this.GetOriginalResourceDirectory(), false);
                SYNETOR.Infrastructure.IO.FileUtils.EnsureDirectoryEmpty(ksDirectory, false);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Returns at once; the work is posted to the active form's thread and run through
        /// LoadingForm, whose success step closes the active entry form, and that form's close
        /// handler then opens the main page.
        /// </summary>
        public void PreparePaper(string serverResponseData)
        {
            ActiveForm().BeginInvoke(new Action(() =>
            {
                Action<Exception> errorAction = e =>
                {
                    MessageBox.Show(e.Message);
                };

                LoadingForm.Initialize((form, index) =>
                {
                    PaperInfo paperInfo = SYNETOR.Infrastructure.Json.JsonUtils.Deserialize<PaperInfo>(serverResponseData);
                    this.PaperInfo = paperInfo;
                    // Browsers are to be closed during the exam whenever the paper does not allow
                    // their use.
                    this.ClosingBrowser = !paperInfo.IsAllowsUseBrowser;
                    Paper paper = paperInfo.Paper;
                    this.Paper = paper;

                    // Passwords already held are kept; paper values fill only blanks, and
                    // StartSession replaces both anyway.
                    if (String.IsNullOrWhiteSpace(EndPassword) && !String.IsNullOrWhiteSpace(paperInfo.EndPassword))
                    {
                        EndPassword = paperInfo.EndPassword;
                    }
                    if (String.IsNullOrWhiteSpace(DelayPassword) && !String.IsNullOrWhiteSpace(paperInfo.DelayPassword))
                    {
                        DelayPassword = paperInfo.DelayPassword;
                    }

                    // The ticket folder is emptied before PreLoadQuestions receives it, so the
                    // load starts from an empty folder, and resources are switched to local copies
                    // only after that load.
                    PaperUtil.BindPaperSubItemOwner(paper);
                    string ksDirectory = Path.Combine(FileSynchronizer.KsFileDirectory, paperInfo.KsTicketNumber);
                    this.InitializeKsDirectory(ksDirectory);
                    this.PreLoadQuestions(paper, ksDirectory);
                    this.ChangePaperResourceToLocal();

                    // Only when the server reports an earlier record are stored resources and
                    // replies restored, and this happens before the session is started.
                    if (paperInfo.HaveExamRecord)
                    {
                        this.HandleExistsExam();
                    }

                    Thread.Sleep(1000);
                    // StartSession blocks until the page script answers, and its exception ends
                    // preparation through the error action.
                    this.Session = this.StartSession();
                    form.WaitIfNeed(500);

                    return paperInfo;
                }, errorAction, paper =>
                {
                    ActiveForm().Close();
                }, ActiveForm());
            }));
        }

        /// <summary>
        /// The script result is nested twice: the outer object carries isSuccess and a data string,
        /// that string parses to an object whose data field holds the recovery info; a false or
        /// non-bool isSuccess restores nothing, and a missing key throws.
        /// </summary>
        private void HandleExistsExam()
        {
            var ret = ActiveForm().GetBrowser().EvaluateScriptAsync("getLastExamState()");
            ret.Wait();

            Dictionary<string, object> jsbResult = JsonUtils.Deserialize<Dictionary<string, object>>(ret.Result.Result.ToString());

            if (jsbResult["isSuccess"] is bool && (bool)jsbResult["isSuccess"])
            {
                String dataString = jsbResult["data"].ToString();
                Dictionary<string, object> json2 = JsonUtils.Deserialize<Dictionary<string, object>>(dataString);
                var examRecoveryInfoStr = json2["data"].ToString();

                ExamRecoveryInfo examRecoveryInfo = JsonUtils.Deserialize<ExamRecoveryInfo>(examRecoveryInfoStr);

                this.RestoreQuestionResource(examRecoveryInfo);
                this.RestoreQuestionReplies(examRecoveryInfo);

            }
        }

        /// <summary>
        /// CreateAppBar may return null, in which case no bar is shown and none of the button
        /// events are wired.
        /// </summary>
        protected virtual void CreateAndBindAppBar()
        {
            this.AppBar = this.CreateAppBar();

            if (this.AppBar != null)
            {
                this.AppBar.Show();

                this.AppBar.AppBarProgressClicked += this.OnProgressClicked;
                this.AppBar.AppBarSubmitClicked += this.OnSubmitClicked;
                this.AppBar.AppBarReplyWindowClicked += this.OnReplyWindowClicked;
                this.AppBar.FinishChoiceQuestionClicked += this.OnFinishChoiceQuestionClicked;
                this.AppBar.AppBarHelpClicked += this.OnHelpClicked;
            }
        }

        /// <summary>
        /// Reads helpUrl from the software config JSON, where a missing key throws, and opens it
        /// modally through the wrapper page, passing the URL in the page parameters and giving its
        /// browser a NativeWindowWrapper life-span handler.
        /// </summary>
        protected virtual void OnHelpClicked()
        {
            object helpUrl = JsonUtils.Deserialize<Dictionary<string, object>>(UserMgr.Instance.GetSoftwareConfig())["helpUrl"];
            Dictionary<string, object> dict = new Dictionary<string, object>
            {
                ["url"] = helpUrl
            };
            var window =
                WebForm.CreateLocalFileBaseApplicationPath("帮助",
                    Pages.Instance.NativeWindowWrapper(), -1, -1, dict);
            window.GetBrowser().LifeSpanHandler = new NativeWindowWrapper(window);
            window.ShowDialog(ActiveForm());
        }

        /// <summary>
        /// The countdown is created only when the main page is shown. On close the app bar is
        /// removed and two forms are popped, the main page and then the launcher pushed in
        /// StartInternal, which assumes every page opened above the main page has already been
        /// popped.
        /// </summary>
        protected virtual void EnterMainPage()
        {
            this.CreateAndBindAppBar();

            var webForm = WebForm.CreateLocalFileBaseApplicationPath(
                null, GetMainPageURL(),
                -1, -1);

            webForm.PreventClose = true;

            this.PushForm(webForm);
            webForm.Shown += (sender, args) =>
            {
                this.OnEnterMain();
                CreateTimer();
            };
            webForm.FormClosed += (sender, args) =>
            {
                this.DestroyAppBar();
                this.PopForm();
                var launcher = this.PopForm();
                launcher.Show();
                launcher.Activate();
                this.OnExitMain();
                OnDestroyInstance();
            };

            webForm.Show();
        }

        protected virtual String GetMainPageURL()
        {
            return Pages.Instance.SimulationMain();
        }        

        protected virtual void OnExitMain()
        {
        }

        protected virtual void OnEnterMain()
        {
            InitEnvironment();
        }

        /// <summary>
        /// Remaining minutes become milliseconds in unsigned arithmetic: 90 minutes gives 90 × 60 ×
        /// 1000 = 5,400,000 ms of countdown.
        /// </summary>
        private void CreateTimer()
        {
            this.PaperTimer = new LocalTimer((ulong)this.PaperInfo.RemainDuration * 60 * 1000, TimerType.Down);
            this.PaperTimer?.StartTimer();
            this.PaperTimer.Elapsed += OnRemainDurationUpdated;
        }

        /// <summary>
        /// On time-out the clock is paused, the cause is marked programmatic and every process
        /// still left open is killed, so submission goes ahead without the confirmation dialogs
        /// used for manual submits.
        /// </summary>
        protected override void OnTimeInsufficient()
        {
            PaperTimer.PauseTimer();

            this.SubmitCause = SubmitCause.Programatically;

            foreach (Problem problem in GetProblemsInner(false))
            {
                switch (problem.Type)
                {
                    case ProblemType.ProcessNotClose:
                        ProcessHelper.KillProcess(problem.ProcessName);
                        break;
                }
            }

            SubmitThreadSafe();
        }

        /// <summary>
        /// Invoke is synchronous, so the bar is cleared and closed on its own thread before
        /// teardown continues.
        /// </summary>
        private void DestroyAppBar()
        {
            AppBar?.Invoke(new Action(() =>
            {
                this.AppBar.ClearBar();
                this.AppBar.Close();
            }));
        }

        /// <summary>
        /// Runs on every timer tick: the bar's timer display is refreshed, then the shared per-tick
        /// processing runs.
        /// </summary>
        private void OnRemainDurationUpdated(ITimer timer)
        {
            AppBar?.RefreshTimer();
            this.ProcessTimerUpdated();
        }

        /// <summary>
        /// Clearing the static field lets Instance create a new engine; the timer is stopped and
        /// unsubscribed so a destroyed engine gets no further ticks.
        /// </summary>
        public override void OnDestroyInstance()
        {
            _launcher = null;
            _instance = null;
            PaperTimer?.StopTimer();
            if (PaperTimer != null) PaperTimer.Elapsed -= OnRemainDurationUpdated;
            this.DestroyOsController();
        }

        public override void ShowTimeTip(RemainTimeAlert alert)
        {
            var webForm = ActiveForm();
            // The script call is not awaited; the remaining duration is inserted into the call as
            // a bare number.
            webForm.GetBrowser().EvaluateScriptAsync($"showTimeTip({alert.RemainDuration})");
            APIClassUser32.SetForegroundWindow(webForm.Handle);
        }

        protected override bool IsNeedCheckProblem(Item item, bool onlyCheckActiveItemProblem)
        {
            return true;
        }

        /// <summary>
        /// Each check can abort: unanswered questions, missing answer files and still-open
        /// processes each show their own modal prompt, and any result other than Yes or OK returns
        /// without submitting; other problem types do not block.
        /// </summary>
        private void OnSubmitClicked()
        {
            if (!this.IsAllQuestionReplied())
            {


                switch (this.ShowQuestionFinishTipWindow())
                {
                    case DialogResult.OK:
                    case DialogResult.Yes:
                        break;
                    default:
                        return;
                }
            }

            List<Problem> problems = GetProblemsInner(false);
            List<Problem> notExistsFileList = new List<Problem>();
            List<Problem> notCloseProcessList = new List<Problem>();

            foreach (Problem problem in problems)
            {
                switch (problem.Type)
                {
                    case ProblemType.FileNotExists:
                        notExistsFileList.Add(problem);
                        break;
                    case ProblemType.ProcessNotClose:
                        notCloseProcessList.Add(problem);
                        break;
                }
            }

            if (notExistsFileList.Count > 0)
            {
                DialogResult dialogResult = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.SimulationAnswerFileNotExistsTip()).ShowDialog(this.ActiveForm());
                if (!(dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK))
                {
                    return;
                }
            }

            if (notCloseProcessList.Count > 0)
            {
                DialogResult dialogResult = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.SimulationAppNotCloseTip()).ShowDialog(this.ActiveForm());
                if (!(dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK))
                {
                    return;
                }
            }

            this.SubmitCause = SubmitCause.Manually;

            this.SubmitThreadSafe();
        }

        /// <summary>
        /// OnTimeInsufficient can reach here from wherever the timer raises it, so Submit is moved
        /// onto the active form's thread with a synchronous Invoke.
        /// </summary>
        protected virtual void SubmitThreadSafe()
        {
            WebForm webForm = ActiveForm();
            if (webForm.InvokeRequired)
            {
                webForm.Invoke(new Action(Submit));
                return;
            }
            Submit();
        }

        /// <summary>
        /// The clock is paused for the save and resumed only on failure. On success the answering
        /// form and app bar are hidden, and the scoring summary opens only for a manual submit on a
        /// paper that allows viewing scores, so a time-out submit goes straight to the exit page.
        /// </summary>
        protected virtual void Submit()
        {
            this.PaperTimer.PauseTimer();

            // Captured before the loading form appears, so the success step hides the answering
            // page rather than whatever form is active then.
            WebForm webForm = ActiveForm();

            LoadingForm.Initialize((form, index) =>
            {
                form.MessageInfo = "正在提交，请稍等...";
                this.FinishPaperRecord();

                form.WaitIfNeed(500);

                return null;
            }, error =>
            {
                PaperTimer.ResumeTimer();
                MessageBox.Show(error.Message);
            }, data =>
            {
                webForm.Hide();
                this.AppBar?.Hide();

                if ((this.SubmitCause == SubmitCause.Manually) && this.PaperInfo.IsViewScore)
                {
                    EnterScoringDetailPage();
                }
                else
                {
                    this.EnterExitPage();
                }
            }, webForm);
        }

        /// <summary>
        /// When the exit page closes it is popped, leaving the answering form active: after added
        /// time that form is shown again; otherwise it is closed, which runs EnterMainPage's
        /// teardown.
        /// </summary>
        protected virtual void EnterExitPage()
        {
            var webForm = WebForm.CreateLocalFileBaseApplicationPath("退出考试", GetExitPageURL());
            webForm.FormClosed += (sender, args) =>
            {
                this.PopForm();

                if (IsAddedTime)
                {
                    IsAddedTime = false;

                    ActiveForm().Show();
                }
                else
                {
                    ActiveForm().Close(true);
                }
            };
            this.PushForm(webForm);
            webForm.WindowState = FormWindowState.Maximized;
            webForm.Show();
        }

        protected virtual string GetExitPageURL()
        {
            return Pages.Instance.SimulationExit();
        }

        /// <summary>
        /// Closing the scoring summary pops it and chains into the exit page, so both screens are
        /// seen in turn.
        /// </summary>
        private void EnterScoringDetailPage()
        {
            var webForm = WebForm.CreateLocalFileBaseApplicationPath("评分总览", Pages.Instance.SimulationScoringSum());
            webForm.FormClosed += (sender, args) =>
            {
                this.PopForm();
                this.EnterExitPage();
            };

            var currForm = ActiveForm();
            this.PushForm(webForm);
            webForm.Show();
        }

        /// <summary>
        /// Modal; the caller treats only OK or Yes as permission to continue.
        /// </summary>
        private DialogResult ShowQuestionFinishTipWindow()
        {
            var webForm = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.SimulationFinish());
            webForm.MinimumSize = new System.Drawing.Size(850, 480);
            webForm.ShowDialog(this.ActiveForm());
            return webForm.DialogResult;
        }

        /// <summary>
        /// A minimized answering form is restored to normal before it is redrawn and brought
        /// forward.
        /// </summary>
        private void OnReplyWindowClicked()
        {
            WebForm webForm = ActiveForm();
            if (webForm.WindowState == FormWindowState.Minimized)
            {
                webForm.WindowState = FormWindowState.Normal;
            }
            webForm.Redraw();
            webForm.Show();
            webForm.Activate();
        }

        /// <summary>
        /// The confirmation prompt appears only when choice questions remain unfinished; declining
        /// it leaves everything as it was.
        /// </summary>
        private void OnFinishChoiceQuestionClicked()
        {
            if (ChoiceQuestionIsCompleted())
            {
                FinishChoiceQuestion();
            }
            else
            {
                DialogResult res = ShowChoiceQuestionFinishTipWindow();

                if (res == DialogResult.Yes || res == DialogResult.OK)
                {
                    FinishChoiceQuestion();
                }
            }
        }

        protected virtual DialogResult ShowChoiceQuestionFinishTipWindow()
        {
            var webForm = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.SimulationChoiceFinish());
            webForm.ShowDialog(this.ActiveForm());
            return webForm.DialogResult;
        }

        /// <summary>
        /// The clock is paused during the save and resumed on both outcomes.
        /// IsChoiceQuestionsSubmit records whether it worked, and on success the choice form is
        /// closed through Invoke, which runs StartChoice's close handler.
        /// </summary>
        protected virtual void FinishChoiceQuestion()
        {
            if (PaperTimer != null) PaperTimer.PauseTimer();

            LoadingForm.Initialize((form, index) =>
            {
                form.MessageInfo = "正在提交，请稍等...";

                SaveChoiceReplyRecord();

                form.WaitIfNeed(500);
                return null;
            }, error =>
            {
                if (PaperTimer != null) PaperTimer.ResumeTimer();
                this.IsChoiceQuestionsSubmit = false;
                MessageBox.Show(error.Message);
            }, data =>
            {
                if (PaperTimer != null) PaperTimer.ResumeTimer();
                this.IsChoiceQuestionsSubmit = true;
                var webForm = ActiveForm();
                webForm.Invoke(new Action(() =>
                {
                    webForm.Close();
                }));
            }, ActiveForm());
        }

        /// <summary>
        /// Passes false to the page's progress save, while FinishPaperRecord passes true; a failed
        /// response throws so the loading form's error path runs.
        /// </summary>
        public virtual void SaveChoiceReplyRecord()
        {
            ActiveForm().ExecuteJavascript("savePaperProgressSync(false)").ToResponse<object>().ThrowIfFailure();
        }

        protected virtual void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("savePaperProgressSync(true)").ToResponse<object>().ThrowIfFailure();
        }

        private void OnProgressClicked()
        {
            var webForm = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.SimulationProgress());
            webForm.MinimumSize = new System.Drawing.Size(850, 480);
            webForm.ShowDialog(this.ActiveForm());
        }

        /// <summary>
        /// The started flag is set at once and the UI work is posted. The choice form is pushed
        /// over the hidden answering form; showing it flags the choice UI and may lock the screen,
        /// and closing it clears the flag, refreshes the bar, pops it, unlocks, and shows the
        /// previous form again.
        /// </summary>
        public void StartChoice()
        {
            IsChoiceQuestionsStarted = true;
            ActiveForm().BeginInvoke(new Action(() =>
            {
                this.ActivePartByType(QuestionType.Choice);
                var webForm =
                    WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.SimulationChoice(),
                        -1, -1);
                ActiveForm().Hide();
                this.PushForm(webForm);

                webForm.FormClosed += (sender, args) =>
                {
                    IsInChoiceReplyUI = false;
                    this.RefreshAppBar();
                    this.AppBar.UpdateBar();
                    this.PopForm();
                    this.OnExitChoice();
                    WebForm form = ActiveForm();
                    form.Invoke(new Action(() =>
                    {
                        form.Show();
                        form.BringToFront();
                    }));
                };
                webForm.Shown += (sender, args) =>
                {
                    IsInChoiceReplyUI = true;
                    this.AppBar.RefreshData();
                    this.OnEnterChoice();
                };
                webForm.Show();
            }));
        }

        /// <summary>
        /// Locking and unlocking around choice answering happen only for full-screen papers, and do
        /// nothing while paper info is still missing.
        /// </summary>
        private void OnEnterChoice()
        {
            if (this.PaperInfo != null && this.PaperInfo.IsFullScreen)
            {
                LockScreen();
            }
        }

        private void OnExitChoice()
        {
            if (this.PaperInfo != null && this.PaperInfo.IsFullScreen)
            {
                UnlockScreen();
            }
        }

        /// <summary>
        /// A recovered exam reuses the stored passwords and recovery session id without calling the
        /// page. A new one calls startExamSession with the three ids inserted unquoted, blocks on
        /// the result, and reads userPaperId, endpwd and delayPwd from data.data; a failed result
        /// throws with the page's message.
        /// </summary>
        public virtual String StartSession()
        {
            if (PaperInfo.HaveExamRecord)
            {
                this.EndPassword = PaperInfo.EndPassword;
                this.DelayPassword = PaperInfo.DelayPassword;

                return PaperInfo.RecoverySessionId;
            }
            else
            {
                String sid = PaperInfo.Paper.Sid;
                String noticeId = PaperInfo.NoticeId;
                String pid = PaperInfo.Pid;
                var ret = this.ActiveForm().GetBrowser().EvaluateScriptAsync($"startExamSession({sid},{noticeId},{pid})");
                ret.Wait();

                Dictionary<string, object> jsbResult = JsonUtils.Deserialize<Dictionary<string, object>>(ret.Result.Result.ToString());
                if (jsbResult["isSuccess"] is bool && (bool)jsbResult["isSuccess"])
                {
                    var examSessionId = ((IDictionary<string, JToken>)jsbResult["data"])["data"]["userPaperId"];
                    this.EndPassword = ((IDictionary<string, JToken>)jsbResult["data"])["data"]["endpwd"].ToString();
                    this.DelayPassword = ((IDictionary<string, JToken>)jsbResult["data"])["data"]["delayPwd"].ToString();
                    
                    return examSessionId.ToString();
                }

                throw new Exception(jsbResult["message"].ToString());
            }
        }

        public override String GetKsAvatar()
        {
            return PaperInfo?.KsAvatar;
        }

        public override String GetKsTicketNumber()
        {
            return PaperInfo?.KsTicketNumber;
        }

        public String GetOverPassword()
        {
            return EndPassword;
        }

        public String GetDelayPassword()
        {
            return DelayPassword;
        }

        protected override bool ShouldCanReAnswer()
        {
            return true;
        }

        protected override bool ShouldShowShowAnswerStatus()
        {
            return false;
        }

        public override string GetKsName()
        {
            return this.PaperInfo.KsName;
        }

        /// <summary>
        /// Minutes to seconds, with 0 when no paper info is set: a 120-minute paper gives 7,200.
        /// </summary>
        public override ulong GetTotalDurationSeconds()
        {
            return (ulong)(this.PaperInfo?.TotalDuration * 60 ?? 0);
        }

        public override string GetTimerType()
        {
            return TimerType.Down.ToString();
        }

        public override ulong GetRemainDurationSeconds()
        {
            // Milliseconds to whole seconds by integer division: 5,399,999 ms gives 5,399; with no
            // timer the result is 0.
            return PaperTimer?.GetRemainDuration() / 1000 ?? 0;
        }

        public override void RefreshAppBar()
        {
            AppBar?.RefreshData();
        }

        public String GetSessionId()
        {
            return Session;
        }

        /// <summary>
        /// The new value replaces the remaining minutes rather than adding to them. The flag is set
        /// before the active exit page is closed so its close handler reshows the answering form,
        /// and a fresh timer then counts down from the new value, e.g. 10 gives 600,000 ms.
        /// </summary>
        public void HandleTimeAdded(Int32 timeToAdd)
        {
            IsAddedTime = true;
            PaperInfo.RemainDuration = timeToAdd;

            ActiveForm().Invoke(new Action(() =>
            {
                AppBar?.Show();
                ActiveForm().Close();
                if (PaperTimer != null)
                {
                    PaperTimer.StopTimer();
                    PaperTimer.Elapsed -= OnRemainDurationUpdated;
                }
                CreateTimer();
            }));

        }

        public override String GetTextAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("simulationTestTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("simulationTestVideoAnalyze");
        }

        /// <summary>
        /// Browser closing is started as a separate task on each tick and not awaited, so the base
        /// processing runs without waiting for it.
        /// </summary>
        protected override void ProcessTimerUpdated()
        {
            Task.Factory.StartNew(this.CloseBrowsers);

            base.ProcessTimerUpdated();
        }

        /// <summary>
        /// Lists only files directly in the folder, numbering them from 1 in the order returned:
        /// two files get ids 1 and 2. The counter advances as ToList enumerates, so each call
        /// restarts at 1.
        /// </summary>
        public List<OriginalResource> GetOriginalResourceList()
        {
            var files = Directory.GetFiles(this.GetOriginalResourceDirectory());

            int id = 1;
            return files.Select(file => new FileInfo(file)).Select(fi => new OriginalResource
            {
                Id = id++,
                Path = fi.FullName,
                Ext = Path.GetExtension(fi.FullName),
                FileNameWithOutExt = Path.GetFileNameWithoutExtension(fi.FullName),
                FileName = Path.GetFileName(fi.FullName),
                Length = fi.Length
            }).ToList();
        }

    }
}
