/*
 * Runs one practice session over a list of papers: it loads a paper, shows an answering window
 * with an app bar and a count-up timer, and checks answers before submitting. It also handles
 * redo, moving to the previous or next paper and syncing answer files. Start marshals onto the
 * launcher's thread. StartInternal then uses LoadingForm's three callbacks (work, error, success)
 * to load the paper and open the enter page. The page's Shown and FormClosed handlers start and
 * tear down the session. Subclasses supply the paper loading, session start and record saving
 * through the abstract template methods, and the base engine holds the form stack (PushForm,
 * PopForm, ActiveForm) and the shared Paper, ActivePart, ActiveItem and PaperTimer state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Interface;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.Infrastructure.Json;
using WELSAVIO.AliOssService.FileOperation;
using WELSAVIO.Base.Extensions;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Base.Util.FS;
using WELSAVIO.Business.Entity;
using WELSAVIO.Service.ReplyRecord;
using CefSharp;
using Newtonsoft.Json.Linq;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;

namespace WELSAVIO.Business.Engine
{
    public abstract class AbstractExerciseEngine : AbstractPaperEngine
    {

        /// <summary>
        /// The enter page made by CreateEnterPage in StartInternal's success callback. It is null
        /// until that callback runs, and ReQuestion, PrevPaper, NextPaper, OnReplyWindowClicked and
        /// Abort all target it.
        /// </summary>
        private WebForm _replyWindow;

        /// <summary>
        /// Scales the minimum sizes of the progress, finish-tip and scoring-overview dialogs to the
        /// launcher's DPI, then pushes the launcher as the first form on the stack so it can be
        /// shown again when the answering window closes.
        /// </summary>
        protected AbstractExerciseEngine(WebForm launcher) : base()
        {
            MinimumProgressWidth = UiUtil.DpiSensitivePixel(launcher, 880);
            MinimumProgressHeight = UiUtil.DpiSensitivePixel(launcher, 600);
            MinimumScoringSumWidth = UiUtil.DpiSensitivePixel(launcher, 880);
            MinimumScoringSumHeight = UiUtil.DpiSensitivePixel(launcher, 480);
            Launcher = launcher;
            PushForm(launcher);
        }

        #region Template methods

        public override void RefreshAppBar()
        {
            AppBar?.RefreshData();
        }

        /// <summary>
        /// Builds the answering window for the same args that StartInBackground parsed;
        /// StartInternal marks it PreventClose and pushes it on the form stack.
        /// </summary>
        protected abstract WebForm CreateEnterPage(string args);

        protected abstract void DestroyInstance();

        /// <summary>
        /// Called from the private LoadPaper overload before owners are bound, questions are
        /// preloaded and the session starts.
        /// </summary>
        protected abstract Paper LoadPaper(string paperId);

        /// <summary>
        /// Its return value becomes SessionId. It is called only after the paper's resources are
        /// prepared.
        /// </summary>
        protected abstract string StartSession(string paperId);

        public abstract void SaveActivePartRecord();

        protected abstract void FinishPaperRecord();
        #endregion

        public WebForm Launcher { get; protected set; }

        private int MinimumProgressWidth { get; }

        private int MinimumProgressHeight { get; }

        public int MinimumScoringSumWidth { get; }

        public int MinimumScoringSumHeight { get; }

        /// <summary>
        /// The paper list from the launch args (papers.array). CurrentPaperIndexOfPapers matches
        /// the current Paper.Sid against it for previous/next navigation.
        /// </summary>
        private List<PaperHolder> Papers { get; set; }
        private string SessionId { get; set; }

        public string GetSessionId()
        {
            return SessionId;
        }

        protected FormAppBar AppBar { get; set; }

        /// <summary>
        /// Set inside Submit's work callback right after FinishPaperRecord returns, and cleared
        /// again by ClearUserActions.
        /// </summary>
        public bool WasSubmitted { get; set; }

        /// <summary>
        /// Invoke is synchronous, so a caller on another thread waits until StartInternal has
        /// queued the loading work on the launcher's UI thread.
        /// </summary>
        public virtual void Start(string args)
        {
            if (Launcher.InvokeRequired)
            {
                Launcher.Invoke(new Action(() => { StartInternal(args); }));
            }
            else
            {
                StartInternal(args);
            }
            
        }

        private void StartInternal(string args)
        {
            // The work callback loads the paper and fires OnPaperInitialized. The error callback
            // tears the engine down. The success callback receives the returned paper and builds
            // the UI.
            LoadingForm.Initialize((form,  index) =>
            {
                form.MessageInfo = "正在准备资源，请稍等";
                var start = DateTime.Now;
                var paper = StartInBackground(form, args);
                Paper = paper;
                OnPaperInitialized();
                // WaitIfNeed(500) is passed the same 500 used by every loading step in this class,
                // before the elapsed load time is logged.
                form.WaitIfNeed(500);
                Log.Info("试卷初始化消耗时间:" + (DateTime.Now - start).TotalMilliseconds + "ms");
                return paper;
            }, e =>
            {
                Log.Warn( e);
                // Destroy failures are swallowed so the user still sees the original load error in
                // the message box below.
                try
                {
                    Destroy();
                }
                catch (Exception)
                {
                    // ignored
                }
                MessageBox.Show(e.Message);
            }, paper =>
            {
               
                // Hides the form that is currently top of the stack (the launcher on first start)
                // before the app bar and enter page appear.
                ActiveForm().Hide();
                CreateAndBindAppBar();
                var webForm = _replyWindow = CreateEnterPage(args);
                
                _replyWindow.PreventClose = true;
                PushForm(webForm);
                
                // Enter logic, the timer and the default part are started only once the page is
                // actually shown, so timer ticks cannot refresh an app bar for a page that is not
                // yet visible.
                webForm.Shown += (sender, eventArgs) =>
                {
                    OnEnter();
                    CreateTimer();
                    ActivePartByType(EnterDefaultQuestionType());
                };
                
                webForm.FormClosed += (sender, eventArgs) =>
                {
                    // PopForm removes the closed page, so ActiveForm now returns the form
                    // underneath, which is captured here for WorkArea to restore.
                    OnExit();
                    PopForm();
                    var active = ActiveForm();
                    if (AppBar != null)
                    {
                        // BeginInvoke queues the app bar cleanup on the bar's own thread and
                        // returns at once. Destroy below therefore runs before the bar is cleared
                        // and the previous form is shown again.
                        AppBar?.BeginInvoke(new Action(() =>
                        {
                            AppBar.ClearBar();
                            AppBar.Close();
                            WorkArea();
                        }));
                    }
                    else
                    {
                        WorkArea();
                    }
                    Destroy();

                    void WorkArea()
                    {
                        // Restores the captured form and forces it to the foreground through the
                        // Win32 call, because it was hidden for the whole session.
                        active.BlockPositionOutWorkArea = true;

                        active.Show();
                        active.Activate();
                        APIClassUser32.SetForegroundWindow(active.Handle);
                    }
                };
                webForm.Show();
            });
         
        }

        /// <summary>
        /// CreateAppBar may return null, in which case no bar is shown and none of the bar's
        /// buttons are wired. AppBar?.RefreshData and similar calls elsewhere then do nothing.
        /// </summary>
        protected virtual void CreateAndBindAppBar()
        {
            AppBar = CreateAppBar();
            if (AppBar != null)
            {
                AppBar.Show();
                AppBar.AppBarProgressClicked += OnProgressClicked;
                AppBar.AppBarSubmitClicked += OnSubmitClicked;
                AppBar.AppBarReplyWindowClicked += OnReplyWindowClicked;
                AppBar.FinishChoiceQuestionClicked += OnFinishChoiceQuestionClicked;
                AppBar.ReQuestionClicked += OnReQuestionClickedClicked;
                AppBar.AppBarHelpClicked += OnHelpClicked;
            }
        }

        protected virtual void OnHelpClicked()
        {
            // Reads helpUrl from the software config JSON. A config without that key makes the
            // dictionary indexer throw KeyNotFoundException.
            var url = JsonUtils.Deserialize<Dictionary<string, object>>(UserMgr.Instance.GetSoftwareConfig())["helpUrl"];
            var initValues = new Dictionary<string, object> {["url"] = url};
            var form = WebForm.CreateLocalFileBaseApplicationPath("帮助", Pages.Instance.NativeWindowWrapper(), -1, -1,
                initValues);
            // The NativeWindowWrapper life-span handler is attached to the help browser before the
            // dialog is shown modally over the active form.
            form.GetBrowser().LifeSpanHandler = new NativeWindowWrapper(form);
            form.ShowDialog(ActiveForm());
        }

        protected virtual void OnReQuestionClickedClicked()
        {
            ReQuestion();
        }

        /// <summary>
        /// Closes the answering window on its UI thread. Its FormClosed handler in StartInternal
        /// then runs OnExit, restores the previous form and calls Destroy.
        /// </summary>
        public virtual void ReQuestion()
        {
            if (_replyWindow != null)
            {
                _replyWindow.BeginInvoke(new Action(() =>
                {
                    // 尝试修复未知无法关闭的问题
                    Thread.Sleep(500);
                    _replyWindow.Close(true);
                }));
            }
        }

        public virtual void OnEnter()
        {
            InitEnvironment();
        }

        public virtual void OnExit()
        {
        }

        /// <summary>
        /// Exercises report a count-up timer, matching the LocalTimer that CreateTimer builds.
        /// </summary>
        public override string GetTimerType()
        {
            return TimerType.Up.ToString();
        }

        /// <summary>
        /// Called from the page's Shown handler and after every previous/next paper load. Any
        /// earlier timer is first unsubscribed and stopped, so at most one timer feeds
        /// OnRemainDurationUpdated.
        /// </summary>
        private void CreateTimer()
        {
            if (!IsEnabledTimer())
            {
                return;
            }
            if (PaperTimer != null)
            {

                if (Log.IsDebugEnabled) Log.Debug("Release timer resource");
                PaperTimer.Elapsed -= OnRemainDurationUpdated;
                PaperTimer?.StopTimer();
                PaperTimer = null;
            }

            if (Log.IsDebugEnabled) Log.Debug($"Create new timer with duration {Paper.Duration}");

            // Starts from 0 and counts up. Paper.Duration is only logged here;
            // GetTotalDurationSeconds converts it into the total.
            PaperTimer = new LocalTimer(0, TimerType.Up);
            PaperTimer?.StartTimer();
            // The handler is attached after StartTimer, so a tick raised before this line would
            // not reach the app bar.
            PaperTimer.Elapsed += OnRemainDurationUpdated;
        }

        /// <summary>
        /// Each tick refreshes the app bar's timer display and then hands over to the base engine's
        /// ProcessTimerUpdated.
        /// </summary>
        private void OnRemainDurationUpdated(ITimer timer)
        {
            if (Log.IsDebugEnabled) Log.Debug($"Timer updated remain duration is {PaperTimer.GetRemainDuration()}");
            AppBar?.RefreshTimer();
            ProcessTimerUpdated();
        }

        public override void InitRemainTimeAlert(List<RemainTimeAlert> alerts)
        {
        }

        /// <summary>
        /// Left empty here, so running out of time triggers nothing in exercise mode.
        /// </summary>
        protected override void OnTimeInsufficient()
        {
        }

        public void AddTime(int durationInMinutes)
        {
        }

        /// <summary>
        /// Expects args as a JSON object such as {"paperId":"42","papers":{"array":[...]}}. A
        /// missing paperId falls back to "0". The directory is reset before loading so files from
        /// an earlier paper do not remain.
        /// </summary>
        public virtual Paper StartInBackground(LoadingForm form, string args)
        {
            InitializeKsDirectory();
            if (!JObject.Parse(args).TryGetValue("paperId", out var paperIdToken))
            {
                paperIdToken = new JValue("0");
            };
            var paper = LoadPaper(paperIdToken.ToString(), out var sessionId);
            SessionId = sessionId;
            // LoadPapers runs after the session has started. If papers.array is absent, JObject
            // returns null for the missing key and indexing that null throws, which sends the load
            // to LoadingForm's error callback.
            Papers = LoadPapers(args);
            return paper;
        }

        protected virtual void InitializeKsDirectory()
        {
            CleanupKsDirectory();
        }

        protected virtual List<PaperHolder> LoadPapers(string args)
        {
            return JObject.Parse(args)["papers"]["array"].ToObject<List<PaperHolder>>();
        }

        /// <summary>
        /// OnDestroyInstance detaches the timer handler before the subclass's DestroyInstance
        /// releases its own resources.
        /// </summary>
        protected virtual void Destroy()
        {
            OnDestroyInstance();
            DestroyInstance();
        }

        /// <summary>
        /// Only the tick handler is removed here; stopping the timer is left to
        /// base.OnDestroyInstance.
        /// </summary>
        public override void OnDestroyInstance()
        {
            if (PaperTimer != null)
            {
                PaperTimer.Elapsed -= OnRemainDurationUpdated;
            }
            base.OnDestroyInstance();
        }

        /// <summary>
        /// Order matters. Sub-item owners are bound and questions preloaded into the per-account
        /// directory before resources are switched to local paths, and the session is started last,
        /// so a failure in any earlier step leaves no session open.
        /// </summary>
        private Paper LoadPaper(string paperId, out string sessionId)
        {
            var paper = LoadPaper(paperId);
            PaperUtil.BindPaperSubItemOwner(paper);
            PreLoadQuestions(paper, GetKsDirectory());
            ChangePaperResourceToLocal();

            sessionId = StartSession(paperId);
            return paper;
        }

        public virtual void OnPaperInitialized()
        {
        }

        /// <summary>
        /// Finishes at once when every choice question is answered. Otherwise a confirmation page
        /// is shown, and only Yes or OK goes on.
        /// </summary>
        private void OnFinishChoiceQuestionClicked()
        {
            if (ChoiceQuestionIsCompleted())
            {
                FinishChoiceQuestion();
            }
            else
            {
                var diaResult = ShowChoiceQuestionFinishTipWindow();
                if (diaResult == DialogResult.Yes || diaResult == DialogResult.OK)
                {
                    FinishChoiceQuestion();
                }
            }
        }

        /// <summary>
        /// The timer is paused while the active part's record is saved. On failure
        /// IsChoiceQuestionsSubmit is reset and the timer resumes. On success the active form (the
        /// choice reply window) is closed on its own thread before the flag is set and the timer
        /// resumed.
        /// </summary>
        protected virtual void FinishChoiceQuestion()
        {
            PaperTimer?.PauseTimer();
            LoadingForm.Initialize((form, index) =>
            {
                form.MessageInfo = "正在提交，请稍等...";
                SaveActivePartRecord();
                form.WaitIfNeed(500);
                return null;
            }, error =>
            {
                IsChoiceQuestionsSubmit = false;
                PaperTimer?.ResumeTimer();
                MessageBox.Show(error.Message);
            }, data =>
            {
                var activeForm = ActiveForm();
                activeForm.Invoke(new Action(() =>
                {
                    activeForm.Close();
                    IsChoiceQuestionsSubmit = true;
                    PaperTimer?.ResumeTimer();
                }));

            }, ActiveForm());
        }

        /// <summary>
        /// A minimized window is restored first, because Show and the re-centring have no visible
        /// effect on a minimized form. The browser control is then shown and redrawn before the
        /// window is brought to the front.
        /// </summary>
        private void OnReplyWindowClicked()
        {
            if (_replyWindow.WindowState == FormWindowState.Minimized)
            {
                _replyWindow.WindowState = FormWindowState.Normal;
            }
            _replyWindow.GetBrowser().Show();
            _replyWindow.Redraw();
            _replyWindow.Show();
            _replyWindow.CenterToScreenSafety();
            _replyWindow.BringToFront();
        }

        private void OnSubmitClicked()
        {
            SubmitWithCheck(false);
        }

        /// <summary>
        /// Invoke is synchronous, so the caller waits until the submit path has run on the active
        /// form's thread. SubmitWithCheck below queues with BeginInvoke instead and returns at
        /// once.
        /// </summary>
        public void SubmitWithoutCheck(bool programatic)
        {
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.Invoke(new Action(() =>
                {
                    SubmitWithoutCheckInternal(programatic);
                }));
            }
            else
            {
                SubmitWithoutCheckInternal(programatic);
            }
           
        }

        /// <summary>
        /// Skips the unanswered, missing-file and unmarked checks. Only programs left running are
        /// reported, and declining that prompt cancels the submit.
        /// </summary>
        public void SubmitWithoutCheckInternal(bool programatic)
        {
            SubmitCause = programatic ? SubmitCause.Programatically : SubmitCause.Manually;
            var appNotClosedProblems = new List<Problem>();
            foreach (var problem in GetProblemsInner(false))
            {
                switch (problem.Type)
                {
                    case ProblemType.ProcessNotClose:
                        appNotClosedProblems.Add(problem);
                        break;
                }
            }
            if (appNotClosedProblems.Count > 0)
            {
                var result = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.AppNotCloseTip())
                    .ShowDialog(ActiveForm());
                if (result != DialogResult.Yes && result != DialogResult.OK)
                {
                    return;
                }
            }

            Submit();
        }

        public void SubmitWithCheck(bool programatic)
        {
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.BeginInvoke(new Action(() =>
                {
                    SubmitWithCheckInternal(programatic);
                }));
            }
            else
            {
                SubmitWithCheckInternal(programatic);
            }
        }

        /// <summary>
        /// Prompts run in a fixed order (unanswered questions, missing answer files, unmarked
        /// items, programs still running). Any answer other than Yes or OK cancels the submit at
        /// that point, so later prompts never appear.
        /// </summary>
        protected virtual void SubmitWithCheckInternal( bool programatic)
        {
            SubmitCause = programatic ? SubmitCause.Programatically : SubmitCause.Manually;
            // The unanswered prompt appears only when some question lacks a reply and the subclass
            // keeps IsCheckAllQuestionHasReplied true, which is the default.
            if (!IsAllQuestionReplied() && IsCheckAllQuestionHasReplied())
            {
                switch (ShowQuestionFinishTipWindow())
                {
                    case DialogResult.OK:
                    case DialogResult.Yes:
                        break;
                    default:
                        return;
                }
            }
            var problems = GetProblemsInner(false);
            // 收集问题
            var answerFileNotExistProblems = new List<Problem>();
            var appNotClosedProblems = new List<Problem>();
            var itemNotMarketProblems = new List<Problem>();
            foreach (var problem in problems)
            {
                switch (problem.Type)
                {
                    case ProblemType.FileNotExists:
                        answerFileNotExistProblems.Add(problem);
                        break;
                    case ProblemType.ProcessNotClose:
                        appNotClosedProblems.Add(problem);
                        break;
                    case ProblemType.ItemNotMark:
                        itemNotMarketProblems.Add(problem);
                        break;
                }
            }

            if (answerFileNotExistProblems.Count > 0)
            {
                var result = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.AnswerFileNotExistsTip())
                    .ShowDialog(ActiveForm());
                if (result != DialogResult.Yes && result != DialogResult.OK)
                {
                    return;
                }
            }

            // Unmarked-item problems are collected but only prompted for when
            // IsCheckItemNotMarkProblem is overridden to return true; by default it returns false.
            if (IsCheckItemNotMarkProblem() && itemNotMarketProblems.Count > 0)
            {
                var result = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.ItemNotMarkTip())
                    .ShowDialog(ActiveForm());
                if (result != DialogResult.Yes && result != DialogResult.OK)
                {
                    return;
                }
            }

            if (appNotClosedProblems.Count > 0)
            {
                var result = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.AppNotCloseTip())
                    .ShowDialog(ActiveForm());
                if (result != DialogResult.Yes && result != DialogResult.OK)
                {
                    return;
                }
            }

            Submit();
        }

        public virtual bool IsCheckAllQuestionHasReplied()
        {
            return true;
        }

        protected virtual bool IsCheckItemNotMarkProblem()
        {
            return false;
        }

        /// <summary>
        /// Pauses the timer and runs the loading steps on the active form's thread.
        /// FinishPaperRecord must succeed before WasSubmitted is set. On failure the timer resumes
        /// and the user stays on the paper.
        /// </summary>
        protected void  Submit()
        {
            PaperTimer?.PauseTimer();
            var activeForm = ActiveForm();
            activeForm.Invoke(new Action(() =>
            {
                LoadingForm.Initialize((form, index) =>
                {
                    form.MessageInfo = "正在提交，请稍等...";
                    FinishPaperRecord();
                    WasSubmitted = true;
                    form.WaitIfNeed(500);
                    return null;
                }, error =>
                {
                    PaperTimer?.ResumeTimer();
                    Log.Warn("Failed to submit paper reply record ", error);
                    MessageBox.Show(error.Message);
                }, data =>
                {
                    activeForm.Invoke(new Action(() =>
                    {
                        // With the score view enabled, a modal scoring overview is stacked over
                        // the answering window. Otherwise the active form is closed straight away,
                        // which ends the session through its FormClosed handler.
                        if (IsViewScoreDetailUI())
                        {
                            var scoringSumPage =
                                WebForm.CreateLocalFileBaseApplicationPath("评分总览", GetScoringOverviewPage());
                            // CloseCase set by the overview page decides what happens next.
                            // "ContinueReply" resumes the timer and brings the answering window
                            // back. Any other value, including none, closes that window.
                            scoringSumPage.Closed += (sender, args) =>
                            {
                                PopForm();
                                var closeByRequestion = scoringSumPage.CloseCase == "ReQuestion";
                                var closeByContinueReply = scoringSumPage.CloseCase == "ContinueReply";
                                var form = ActiveForm();
                                if (!closeByContinueReply)
                                {
                                    // 模态的评分总览关闭过程中其所有者仍被禁用，关闭完成后再关闭所有者
                                    form.BeginInvoke(new Action(() => form.Close(true)));
                                }
                                else
                                {
                                    PaperTimer?.ResumeTimer();
                                    if (form.WindowState == FormWindowState.Minimized)
                                    {
                                        form.WindowState = FormWindowState.Normal;
                                    }
                                    form.Show();
                                    form.BringToFront();
                                }
                            };
                            // The owner is captured before PushForm, because ActiveForm afterwards
                            // returns the overview itself.
                            var activedForm = ActiveForm();
                            PushForm(scoringSumPage);
                            scoringSumPage.MinimumSize =
                                new Size(MinimumScoringSumWidth, MinimumScoringSumHeight);
                            scoringSumPage.ShowDialog(activedForm);
                        }
                        else
                        {
                            ActiveForm().Close(true);
                        }
                    }));
                }, activeForm);
            }));
        }

        public virtual string GetScoringOverviewPage()
        {
            return Pages.Instance.RealExamQuestionBankScoringSum();
        }

        protected virtual bool IsViewScoreDetailUI()
        {
            return true;
        }

        /// <summary>
        /// Both finish-tip dialogs share the progress dialog's DPI-scaled minimum size and return
        /// the DialogResult the page set on close.
        /// </summary>
        private DialogResult ShowQuestionFinishTipWindow()
        {
            var dialog = WebForm.CreateLocalFileBaseApplicationPath(
                Pages.Instance.RealExamQuestionBankFinishPaper());
            dialog.MinimumSize = new Size(MinimumProgressWidth, MinimumProgressHeight);
            dialog.ShowDialog(ActiveForm());
            return dialog.DialogResult;
        }

        private DialogResult ShowChoiceQuestionFinishTipWindow()
        {
            var dialog = WebForm.CreateLocalFileBaseApplicationPath(
                Pages.Instance.RealExamQuestionBankFinishChoice());
            dialog.MinimumSize = new Size(MinimumProgressWidth, MinimumProgressHeight);
            dialog.ShowDialog(ActiveForm());
            return dialog.DialogResult;
        }

        private void OnProgressClicked()
        {
            var window = WebForm.CreateLocalFileBaseApplicationPath(
                Pages.Instance.RealExamQuestionBankProgress());
            window.MinimumSize = new Size(MinimumProgressWidth, MinimumProgressHeight);
            window.ShowDialog(ActiveForm());
        }

        /// <summary>
        /// Unknown is passed to ActivePartByType when the enter page is first shown, unless a
        /// subclass picks a starting part type.
        /// </summary>
        protected virtual QuestionType EnterDefaultQuestionType()
        {
            return QuestionType.Unknown;
        }

        public virtual string GetChoiceReplyUIPath()
        {
            return Pages.Instance.RealExamQuestionBankChoiceQuestion();
        }

        /// <summary>
        /// Sets the started flag at once, then on the UI thread hides the current form, activates
        /// the choice part and shows the choice page on top of the form stack. The flags below let
        /// RefreshAppBar show the bar's choice-mode state while the page is up.
        /// </summary>
        public virtual void StartChoiceQuestion()
        {
            IsChoiceQuestionsStarted = true;
            RunOnUiThread(() =>
            {
                ActiveForm().Hide();
                ActivePartByType(QuestionType.Choice);
                var dialog = WebForm.CreateLocalFileBaseApplicationPath(
                    GetChoiceReplyUIPath());
                PushForm(dialog);
                // On close the page is popped, and the form beneath it is shown again on its own
                // thread.
                dialog.Closed += (sender, args) =>
                {
                    IsInChoiceReplyUI = false;
                    RefreshAppBar();
                    PopForm();
                    var active = ActiveForm();
                    active.Invoke(new Action(() =>
                    {
                        active.Show();
                        active.BringToFront();
                    }));
                };

                dialog.Shown += (sender, args) =>
                {
                    IsInChoiceReplyUI = true;
                    RefreshAppBar();
                };
                dialog.Show();
            });
        }

        /// <summary>
        /// Makes the part active and its first item the active item, and returns one entry per
        /// sub-item of every item. A null part, or one without items, yields an empty list and
        /// leaves ActivePart null.
        /// </summary>
        protected virtual List<object> ActiveFileOpItems(PaperPart part)
        {
            var itemList = new List<object>();
            ActivePart = part;
            if (part?.Items != null)
            {
                for (var i = 0; i < part.Items.Count; i++)
                {
                    var item = part.Items[i];
                    if (i == 0)
                    {
                        ActiveItem = item;
                    }
                    foreach (var subItem in item.SubItemList)
                    {
                        // filePath is null for any sub-item whose concrete type is not a file
                        // operation.
                        var filePath = (subItem.ConcreteSubItem as SubItemFileOperation)?.Content;
                        itemList.Add(new
                        {
                            id = subItem.Sid,
                            itemId = item.Sid,
                            filePath,
                            title = subItem.Name,
                            isDefault = subItem.IsComplete || item.SubItemCount == 1,
                        });
                    }
                }
            }

            return itemList;
        }

        /// <summary>
        /// Serializes the list for the page. An unknown part name gives "[]" and clears ActivePart.
        /// </summary>
        public string ActiveFileOpItems(string partName)
        {
            var part = GetPartByName(partName);
            return JsonUtils.Serialize(ActiveFileOpItems(part));
        }

        public string ActiveFileOpItemsByType(QuestionType type)
        {
            var part = GetPartByType(type);
            return JsonUtils.Serialize(ActiveFileOpItems(part));
        }


        public string GetUserAvatar()
        {
            return UserMgr.Instance.GetAvatar();
        }

        public string GetUserName()
        {
            return UserMgr.Instance.GetRealName();
        }

        /// <summary>
        /// Resets the whole paper. The candidate directory is reinitialised, user actions and the
        /// choice-started flag are cleared, and the material of every item and sub-item is copied
        /// back. Each copied file is registered with KsFileTracker so later change checks compare
        /// against this fresh copy.
        /// </summary>
        public virtual void Redo(string itemId)
        {
            InitializeKsDirectory();
            ClearUserActions();
            IsChoiceQuestionsStarted = false;
            foreach (var paperPart in Paper.Parts)
            {
                foreach (var item in paperPart.Items)
                {
                    var copied = PaperUtil.CopyResource2KsDirectory(item.FilteredResources(ResourceType.Material), GetKsDirectory());
                    KsFileTracker.AddTraceableFile(copied.ToArray());
                    foreach (var subItem in item.SubItemList)
                    {
                        copied = PaperUtil.CopyResource2KsDirectory(subItem.FilteredResources(ResourceType.Material), GetKsDirectory());
                        KsFileTracker.AddTraceableFile(copied.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Redoes a single sub-item. An unknown item or sub-item id returns silently without
        /// touching the directory. Otherwise the directory is cleaned and only that sub-item's
        /// material is copied, merged recursively, and tracked.
        /// </summary>
        public void RedoSubItem(string itemId, string subItemId)
        {
            var item = FindItem(itemId);
            var subItem = item?.SubItemList.FirstOrDefault(sub => sub.Sid.Equals(subItemId));
            if (subItem == null)
            {
                return;
            }
            // 清理小项
            CleanupKsDirectory();
            var copied = PaperUtil.CopyResource2KsDirectory(subItem.FilteredResources(ResourceType.Material), GetKsDirectory(), MaterialExtractOption.MergeRecursively);
            KsFileTracker.AddTraceableFile(copied.ToArray());
        }

        /// <summary>
        /// One directory per login account under the synchronizer's candidate root, created on
        /// first use, so different accounts on one machine do not share answer files.
        /// </summary>
        public override string GetKsDirectory()
        {
            var userRoot = Path.Combine(FileSynchronizer.KsFileDirectory, UserMgr.Instance.GetLoginAccount());
            if (!Directory.Exists(userRoot))
            {
                Directory.CreateDirectory(userRoot);
            }
            return userRoot;
        }

        /// <summary>
        /// Also clears the submitted flag, so redo and paper switches start in an unsubmitted
        /// state.
        /// </summary>
        protected override void ClearUserActions()
        {
            base.ClearUserActions();
            WasSubmitted = false;
        }

    

        /// <summary>
        /// Loads the paper before the current one in Papers, on the answering window's thread. It
        /// should be called only when HasPrevPaper is true, because otherwise the computed index
        /// falls outside Papers.
        /// </summary>
        public void PrevPaper()
        {
            _replyWindow.BeginInvoke(new Action(() =>
            {
                LoadingForm.Initialize((form, learnScore) =>
                {
                    ClearUserActions();
                    InitializeKsDirectory();
                    var paperIndex = CurrentPaperIndexOfPapers() - 1;
                    var paperHolder = Papers[paperIndex];
                    var paper = LoadPaper(paperHolder.PaperId, out var sessionId);
                    SessionId = sessionId;
                    Paper = paper;
                    // The active part and item are cleared because they belong to the previous
                    // paper's object graph.
                    ActivePart = null;
                    ActiveItem = null;
                    OnPaperInitialized();
                    form.WaitIfNeed(500);
                    return null;
                }, e =>
                {
                    MessageBox.Show(e.Message);
                }, data =>
                {
                    // After loading, a fresh count-up timer replaces the old one, the app bar is
                    // refreshed, and the browser reloads its current address so the page renders
                    // the new paper.
                    CreateTimer();
                    AppBar.RefreshData();
                    _replyWindow.GetBrowser().Load(_replyWindow.GetBrowser().Address);
                }
                );
            }));
        }

        /// <summary>
        /// Mirror of PrevPaper for the next paper in Papers. Call it only when HasNextPaper is
        /// true.
        /// </summary>
        public void NextPaper()
        {
            _replyWindow.BeginInvoke(new Action(() =>
            {
                LoadingForm.Initialize((form, learnScore) =>
                {
                    ClearUserActions();
                    InitializeKsDirectory();
                    var paperIndex = CurrentPaperIndexOfPapers() + 1;
                    var paperHolder = Papers[paperIndex];
                    var paper = LoadPaper(paperHolder.PaperId, out var sessionId);
                    SessionId = sessionId;
                    Paper = paper;
                    OnPaperInitialized();
                    ActivePart = null;
                    ActiveItem = null;
                    form.WaitIfNeed(500);
                    return null;
                }, e =>
                {
                    MessageBox.Show(e.Message);
                }, data =>
                {
                    CreateTimer();
                    AppBar.RefreshData();
                    _replyWindow.GetBrowser().Load(_replyWindow.GetBrowser().Address);
                }
                );
            }));
        }

        /// <summary>
        /// With three papers, index 1 gives true and index 2 gives false. An unknown current paper
        /// (-1) also gives false.
        /// </summary>
        public bool HasNextPaper()
        {
            int idx = CurrentPaperIndexOfPapers();
            if (idx == -1)
            {
                return false;
            }
            return Papers.Count > 1 && idx < Papers.Count - 1;
        }

        /// <summary>
        /// Returns the position of the entry whose PaperId equals the current Paper.Sid, or -1 when
        /// Papers is null or has no such entry.
        /// </summary>
        private int CurrentPaperIndexOfPapers()
        {
            if (Papers != null)
            {
                for (var i = 0; i < Papers.Count; i++)
                {
                    if (Papers[i].PaperId == Paper.Sid)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// True only for a known index above 0. With three papers, index 0 gives false and index 2
        /// gives true.
        /// </summary>
        public bool HasPrevPaper()
        {
            var idx = CurrentPaperIndexOfPapers();
            if (idx == -1)
            {
                return false;
            }
            return Papers.Count > 1 && idx > 0;
        }

        /// <summary>
        /// Shows the file-operation scoring detail page modally on the UI thread. The raw data
        /// string is passed through unchanged as the page's "data" value.
        /// </summary>
        public virtual void ViewOpScoringDetails(string data)
        {
            RunOnUiThread(() =>
            {
                WebForm.CreateLocalFileBaseApplicationPath(null,
                    Pages.Instance.RealExamQuestionBankFileOpScoringDetail(), -1, -1,
                    new Dictionary<string, object> {{"data", data}}).ShowDialog(ActiveForm());
            });
        }

        public override string GetKsAvatar()
        {
            return UserMgr.Instance.GetAvatar();
        }

        public override string GetKsTicketNumber()
        {
            return UserMgr.Instance.GetLoginAccount();
        }

        public override string GetKsName()
        {
            return UserMgr.Instance.GetRealName();
        }

        /// <summary>
        /// Paper.Duration is taken as minutes: 90 gives 5400 seconds.
        /// </summary>
        public override ulong GetTotalDurationSeconds()
        {
            return (ulong)(Paper.Duration*60);
        }

        /// <summary>
        /// Returns the first part whose PartType matches, or null when there is no paper or no
        /// match.
        /// </summary>
        private PaperPart GetPartByType(QuestionType type)
        {
            if (Paper != null)
            {
                foreach (var paperPart in Paper.Parts)
                {
                    if (PartType(paperPart) == type)
                    {
                        return paperPart;
                    }
                }
            }

            return null;
        }

        private PaperPart GetPartByName(string partName)
        {
            if (Paper != null)
            {
                foreach (var paperPart in Paper.Parts)
                {
                    if (paperPart.Name == partName)
                    {
                        return paperPart;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Passes the remaining duration to the page's showExerciseTimeTip script without waiting
        /// for the result, then forces the window to the foreground.
        /// </summary>
        public override void ShowTimeTip(RemainTimeAlert alert)
        {
            var window = ActiveForm();
            window.GetBrowser().EvaluateScriptAsync($"showExerciseTimeTip({alert.RemainDuration})");
            APIClassUser32.SetForegroundWindow(window.Handle);
        }

        public override bool IsEnabledTimer()
        {
            return true;
        }

        /// <summary>
        /// Picks a message from score/totalScore by testing the thresholds as the dictionary
        /// enumerates them and returning the first one the ratio reaches. A ratio below 0.2 returns
        /// null. A totalScore of 0 gives NaN (no match, null) when score is 0, and infinity (first
        /// threshold reached) when score is above 0.
        /// </summary>
        public virtual string GetScoringTipText(double totalScore, double score)
        {

            var rate = score / totalScore;
            var tipsText = new Dictionary<double, string>();
            tipsText.Add(0.9, "本次非常棒，要保持哟！");
            tipsText.Add(0.7, "再加把力，推荐“学霸加油包”，争取成绩为优秀！");
            tipsText.Add(0.5, "再跳边疆舞，推荐“考点特训”，加强巩固！");
            tipsText.Add(0.4, "成绩不理想哟，推荐“视频课堂”！");
            tipsText.Add(0.2, "成绩很不理想哎，不要任性哟，推荐“视频课堂”！");
            foreach (var pair in tipsText)
            {
                var yield = pair.Key;
                var msg = pair.Value;
                if (rate >= yield)
                {
                    return msg;
                }
            }

            return null;
        }

        public virtual bool IsShowScoringTip()
        {
            return false;
        }

        /// <summary>
        /// Collects the active file-operation answer files that changed since they were copied, and
        /// returns them as JSON with base64 contents. The explicitly activated sub-item is
        /// preferred, with the item's primary sub-item as fallback. Null is returned when no item
        /// is active or the chosen sub-item is not a file operation.
        /// </summary>
        public string CollectActiveItemModifiedRes()
        {
            var item = ActiveItem;
            if (item == null)
            {
                return null;
            }
            var subItem = (SubItem) null;
            if (ActivatedSubItem != null)
            {
                subItem = ActivatedSubItem;
            }
            else
            {
                subItem = FindOutPrimarySubItem(item);
            }
            if (subItem.SubItemType != SubItemType.OperationFile)
            {
                return null;
            }
            var result = new Dictionary<string, object>();
            var files = new List<FileResource>();
            result.Add("Sid", item.Sid);
            result.Add("ItemSid", item.Sid);
            result.Add("SubItemSid", subItem.Sid);
            result.Add("Files", files);
            var markStandard = FindOutMarkStandard(item, subItem);
            // Files are gathered only for file-operation mark standards. Any other standard
            // returns the ids with an empty Files list.
            if (markStandard.StandardType == MarkStandardType.FileOperation)
            {
                var ksDir = GetKsDirectory();
                var concreteMarkStandard = (FileOperationMarkStandard) markStandard.MarkStandardInterface;
                // The mark tool is initialised against the synchronizer's work directory before it
                // is asked which files determine the reply state.
                concreteMarkStandard.InitializeMarkTool(FileSynchronizer.WorkDirectory,SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.MarkTypeEnum.MarkTool);
                // 获取操作题所有可能的文件
                foreach (var file in concreteMarkStandard.GetReplyStateDetermineFiles())
                {
                    var fullPath = Path.Combine(ksDir, file.FullName);
                    if (File.Exists(fullPath) && KsFileTracker.IsChanged(fullPath))
                    {
                        // 5 * 1024 * 1024 is 5,242,880 bytes. A larger changed file is logged and
                        // left out, so it is never uploaded.
                        const long MaxSize = 5 * 1024 * 1024;
                        if (new FileInfo(fullPath).Length > MaxSize)
                        {
                            Log.Warn("文件 " + fullPath + " 大小超过限制，将不会被保存至云端");
                            continue;
                        }
                        files.Add(new FileResource
                        {
                            RelativeName = GetRelativePath(GetKsDirectory(), fullPath),
                            Name = file.FullName.Replace("\\", "/"),
                            Content = new DataURL(Convert.ToBase64String(File.ReadAllBytes(fullPath)),
                                "application/octet-stream").Content(),
                            Crc64 = Crc64Native.ComputeCrc64(fullPath, 8 * 1024 * 1024),
                            LocalFile = fullPath
                        });
                    }
                }
            }
            return JsonUtils.Serialize(result);
        }

        /// <summary>
        /// Restores downloaded answer files into the candidate directory. Only records of type
        /// RealFiles are used. Each file is created or truncated at its target path, and any error
        /// is logged and rethrown to the caller.
        /// </summary>
        public void CopyRemoteResource2KsDir(string resList)
        {
            try
            {
                var fileList = JsonUtils.Deserialize<ItemReplyRecord>(resList);
                if (fileList.Type != ItemCond.RealFiles)
                {
                    return;
                }
                var ksDir = GetKsDirectory();
                foreach (var data in fileList.Data)
                {
                    // GetFullPath resolves "..", so a FileName such as "..\\x.txt" points outside
                    // ksDir and is skipped by the check below.
                    var targetPath = Path.GetFullPath(Path.Combine(ksDir, data.FileName));
                    if (!IsInsideDirectory(ksDir, targetPath))
                    {
                        Log.Warn("文件 " + data.FileName + " 不在考生目录内，已忽略");
                        continue;
                    }
                    using (var stream = new FileStream(targetPath, FileMode.Create))
                    {
                        FileSynchronizer.Sync(data.Url, stream);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn(e);
                throw;
            }
        }

        private static bool IsInsideDirectory(string baseDir, string fullPath)
        {
            var root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The inner break only leaves the current part's loop, so if several parts hold the same
        /// item Sid, the match from the last part is used. Sub-items with a blank name are labelled
        /// "整套".
        /// </summary>
        public List<Dictionary<string, object>> GetSubItemList(string itemId)
        {
            var result = new List<Dictionary<string, object>>();
            Item targetItem = null;
            foreach (var paperPart in Paper.Parts)
            {
                foreach (var item in paperPart.Items.Where(item => item.Sid == itemId))
                {
                    targetItem = item;
                    break;
                }
            }

            if (targetItem != null)
            {
                result.AddRange(targetItem.SubItemList
                    .Select(subItem => new {subItem, id = subItem.Sid})
                    .Select(a => new {a, a.subItem.Seq})
                    .Select(a => new {a, name = string.IsNullOrWhiteSpace(a.a.subItem.Name)?"整套" :a.a.subItem.Name})
                    .Select(a => new Dictionary<string, object>()
                    {
                        ["id"] = a.a.a.id,
                        ["seq"] = a.a.Seq,
                        ["name"] = a.name,
                        ["isPrimary"] = a.a.a.subItem.IsComplete
                    }));
            }

            return result;
        }

        /// <summary>
        /// ActiveItem and ActivatedSubItem change only when both ids match. Otherwise the current
        /// selection stays as it was.
        /// </summary>
        public void ActiveSubItem(string itemId, string subItemId)
        {
            Item targetItem = null;

            // 遍历所有Item，找到对应的item
            foreach (var paperPart in Paper.Parts)
            {
                foreach (var item in paperPart.Items.Where(item => item.Sid == itemId))
                {
                    targetItem = item;
                    break;
                }
            }

            // 遍历找到的Item中的所有的subItem，找到目标subitem
            SubItem target = null;
            if (targetItem != null)
            {
                foreach (var subItem in targetItem.SubItemList)
                {
                    if (subItem.Sid == subItemId)
                    {
                        target = subItem;
                        break;
                    }
                }
            }

            if (target != null)
            {
                ActiveItem = targetItem;
                ActivatedSubItem = target;
            }
        }

        /// <summary>
        /// Null when no item is active; otherwise the primary sub-item as found by
        /// FindOutPrimarySubItem.
        /// </summary>
        public SubItem FindOutActiveItemPrimarySubItem()
        {
            if (ActiveItem == null)
            {
                return null;
            }
            return FindOutPrimarySubItem(ActiveItem);
        }

        public virtual bool IsShowImmediatelyMarkResultUIBottomBar()
        {
            return true;
        }

        /// <summary>
        /// Queues the close on the answering window's thread and returns at once, without waiting
        /// for the window's FormClosed handling.
        /// </summary>
        public void Abort()
        {
            // 防止死锁
            _replyWindow.BeginInvoke(new Action(() => { _replyWindow?.Close(true); }));
        }

        public virtual bool ShowSaveServer()
        {
            return true;
        }

        /// <summary>
        /// The zero-based position of the current paper in Papers, or -1 when it is not listed.
        /// </summary>
        public virtual int GetPaperIndex()
        {
            return CurrentPaperIndexOfPapers();
        }
    }
}
