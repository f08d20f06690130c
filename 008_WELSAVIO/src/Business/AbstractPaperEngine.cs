/*
 * Runs the shared exam-session logic that concrete paper engines extend. It tracks which part,
 * item and sub-item of a Paper are active, and records choice answers. It scores items by checking
 * files in the candidate directory, or the chosen option letter, against each item's mark
 * standards, and keeps the results in memory. Scoring entry points first look for problems such as
 * missing reply files or open document editors, ask the user to close those editors, then score
 * inside a LoadingForm on the thread of the form at the top of a form stack. Most public methods
 * return JSON because the app bar exposes the engine to its page, and lifecycle calls prepare the
 * candidate directory, raise remaining-time alerts and clean up on destruction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SYNETOR.Infrastructure.IO;
using SYNETOR.Infrastructure.Json;
using SYNETOR.Infrastructure.OS;
using SYNETOR.Infrastructure.SupportFunction;
using SYNETOR.Infrastructure.SupportFunction.Decompress;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Mark;
using log4net;
using WELSAVIO.Base;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.Util;
using WELSAVIO.Base.Util.SYNETOR;
using WELSAVIO.Base.Util.SYNETOR.CBT.Core.ClientBiz.Utils;
using WELSAVIO.Base.Util.FS;
using WELSAVIO.Business.Entity;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;
using WELSAVIO.Infrastructure;
using WELSAVIO.Infrastructure.Basic;
using WELSAVIO.Infrastructure.Json;
using Newtonsoft.Json.Linq;
using SYNETOR.CBT.Core.EnvironmentDetection.TestTool;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;

namespace WELSAVIO.Business
{
    public abstract class AbstractPaperEngine : IPaperEngine
    {
        /// <summary>
        /// The logger is taken from GetType(), so entries carry the concrete subclass name.
        /// InitRemainTimeAlert is virtual and runs here, before any derived constructor body, so an
        /// override must not rely on fields a subclass sets in its own constructor.
        /// _remainTimeAlertList is already non-null because field initializers run before this
        /// body. Sorting once here lets ProcessTimerUpdated walk the alerts in their sorted order.
        /// </summary>
        protected AbstractPaperEngine()
        {
            ClosingBrowser = true;
            Log = LogManager.GetLogger(GetType());
            InitRemainTimeAlert(_remainTimeAlertList);
            _remainTimeAlertList.Sort();
        }

        protected readonly ILog Log;

        /// <summary>
        /// Subclasses supply candidate identity, the candidate directory, the timer style, the app
        /// bar refresh and the analysis URLs; the base class only combines these values.
        /// </summary>
        public abstract string GetKsAvatar();
        public abstract string GetKsTicketNumber();
        public abstract string GetKsName();
        public abstract ulong GetTotalDurationSeconds();
        public abstract string GetTimerType();
        public abstract void RefreshAppBar();
        public abstract string GetKsDirectory();
        public abstract void ShowTimeTip(RemainTimeAlert alert);
        public abstract string GetTextAnalyzeUrl();
        public abstract string GetVideoAnalyzeUrl();

        /// <summary>
        /// Holds the JSON produced by the last MarkPaper call, returned as is by
        /// GetLastPaperMarkRecord; it stays null until MarkPaper has run.
        /// </summary>
        protected string LastPaperMarkRecord { get; set; }
        protected virtual Paper Paper { get; set; }

        // The sid of active part
        private readonly HashSet<string> _activeParts = new HashSet<string>();

        /// <summary>
        /// Holds one entry per part, item and sub-item triple, because SetUserAction removes any
        /// older entry for the same triple before adding. Several scoring and progress methods read
        /// it.
        /// </summary>
        private readonly HashSet<UserActionOption> _userAnswers = new HashSet<UserActionOption>();
        protected virtual bool IsChoiceQuestionsSubmit { get; set; }

        /// <summary>
        /// Set to true in the constructor; CloseBrowsers does nothing when a subclass turns it off.
        /// </summary>
        protected bool ClosingBrowser { get; set; }

        /// <summary>
        /// Chooses which button set GetAppBarButtons returns: the short choice-answering set when
        /// true, the full set otherwise.
        /// </summary>
        protected bool IsInChoiceReplyUI { get; set; }

        private bool _isChoiceQuestionsStarted;
        public virtual bool IsChoiceQuestionsStarted
        {
            get => _isChoiceQuestionsStarted;
            set => _isChoiceQuestionsStarted = value;
        }


        /**
         * internal part
         */
        private ExamOsController _examOsController;
        /// <summary>
        /// The top of this stack is the form every UI marshalling call in this class uses (Invoke,
        /// BeginInvoke, dialog owner). Calling Peek or Pop on an empty Stack throws
        /// InvalidOperationException, so a form must be pushed before any of those paths run.
        /// </summary>
        private readonly Stack<WebForm> _formStacks = new Stack<WebForm>();

        /// <summary>
        /// Created lazily on first use, so the keyboard hook is installed only when LockScreen or
        /// UnlockScreen is first called.
        /// </summary>
        private ExamOsController OsController => _examOsController ?? (_examOsController = CreateOsController());


        /// <summary>
        /// Starts as Programatically; subclasses change it to report why the paper was submitted
        /// through GetSubmitCause.
        /// </summary>
        protected SubmitCause SubmitCause { get; set; } = SubmitCause.Programatically;

        /// <summary>
        /// Setting a non-null part also records its Sid in _activeParts, and that record stays
        /// after the part is replaced or cleared. Setting null clears only the current part.
        /// </summary>
        public virtual PaperPart ActivePart
        {
            get => _activePart;
            set
            {
                _activePart = value;
                if (value != null)
                {
                    _activeParts.Add(value.Sid);
                }
            }
        }

        public bool ChoiceQuestionsIsSubmit()
        {
            return IsChoiceQuestionsSubmit;
        }

        public SubmitCause GetSubmitCause()
        {
            return SubmitCause;
        }

        protected virtual Item ActiveItem { get; set; }
        protected virtual SubItem ActivatedSubItem { get; set; }
        protected readonly FileTracker KsFileTracker = new FileTracker();
        /// <summary>
        /// Keyed first by item Sid, then by sub-item Sid. MarkItemInternal writes it when
        /// storeInLocal is true, replacing any earlier result for the same pair. SubItemIsMarked
        /// and ItemPreviousMarkRecord read it.
        /// </summary>
        protected readonly Dictionary<string, Dictionary<string, MarkResult>> ItemMarkRecord = new Dictionary<string, Dictionary<string, MarkResult>>();
        protected virtual ITimer PaperTimer { get; set; }

        private SYNETOR.Infrastructure.OS.WinHookBase _winHookBase;
        private PaperPart _activePart;

        /// <summary>
        /// Installs the keyboard hook immediately and keeps the hook object in _winHookBase so that
        /// DestroyOsController can remove the hooks later.
        /// </summary>
        protected virtual ExamOsController CreateOsController()
        {
            _winHookBase = WinHookFactory.MakeWinSysHook();
            _winHookBase.InstallKeyboardHook();
            return new ExamOsController(_winHookBase);
        }

        /// <summary>
        /// BeginInvoke queues the action without waiting, so callers off the UI thread return
        /// before it runs; on the UI thread the action runs inline. ActiveForm throws when no form
        /// has been pushed.
        /// </summary>
        public virtual void RunOnUiThread(Action action)
        {
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// The exception is logged as a warning and then rethrown unchanged, so callers still see
        /// the failure.
        /// </summary>
        public virtual void PushForm(WebForm webForm)
        {
            try
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"Push form {webForm.Index}");
                }

                _formStacks.Push(webForm);
            }
            catch (Exception e)
            {
                Log.Warn(e);
                throw;
            }
        }

        /// <summary>
        /// Popping an empty stack throws; the exception is logged and rethrown rather than
        /// swallowed.
        /// </summary>
        public virtual WebForm PopForm()
        {
            try
            {
                var pop = _formStacks.Pop();
                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"Pop form {pop.Index}");
                }

                return pop;
            }
            catch (Exception e)
            {
                Log.Warn(e);
                throw;
            }
        }

        /// <summary>
        /// Peek does not remove the form, so the same form stays the marshalling target until
        /// PopForm is called.
        /// </summary>
        public virtual WebForm ActiveForm()
        {
            try
            {
                return _formStacks.Peek();
            }
            catch (Exception e)
            {
                Log.Warn(e);
                throw;
            }
        }

        /// <summary>
        /// The timer reports milliseconds, and integer division truncates: 125500 ms gives 125
        /// seconds. A missing timer gives 0, which ProcessTimerUpdated treats as time run out.
        /// </summary>
        public virtual ulong GetRemainDurationSeconds() => (PaperTimer?.GetRemainDuration() ?? 0) / 1000ul;

        public virtual QuestionType ActivePartType()
        {
            return PartType(ActivePart);
        }


        /// <summary>
        /// Maps a part to its type by comparing its display name with fixed labels, and several
        /// labels map to the same type. A null part or an unlisted name gives Unknown, so renaming
        /// a part in the paper data changes its type.
        /// </summary>
        public static QuestionType PartType(PaperPart part)
        {
            switch (part?.Name)
            {
                case "选择题":
                    return QuestionType.Choice;
                case "windows基础":
                case "基本操作":
                case "计算机基础":
                    return QuestionType.WindowsBasic;
                case "上网":
                case "网络":
                case "网络基础":
                    return QuestionType.InternetBasic;
                case "字处理":
                    return QuestionType.Word;
                case "电子表格":
                    return QuestionType.Excel;
                case "演示文档":
                    return QuestionType.PowerPoint;
                default:
                    return QuestionType.Unknown;
            }
        }


        /// <summary>
        /// Keeps the paper order of the parts and returns an empty list when nothing matches.
        /// </summary>
        public virtual List<PaperPart> FindPartByType(QuestionType type)
        {
            var ret = new List<PaperPart>();
            foreach (var part in Paper.Parts)
            {
                if (PartType(part) == type)
                    ret.Add(part);
            }

            return ret;
        }

        /// <summary>
        /// Returns a JSON array of button names: three while the choice-answer UI is shown, five
        /// otherwise.
        /// </summary>
        public virtual string GetAppBarButtons()
        {
            return IsInChoiceReplyUI ? JsonUtils.Serialize(new List<string>
            {
                AppBarButtonEnum.Help.ToString(),
                AppBarButtonEnum.ReplyProgress.ToString(),
                AppBarButtonEnum.SubmitChoice.ToString()
            }) : JsonUtils.Serialize(new List<string>
            {
                AppBarButtonEnum.Help.ToString(),
                AppBarButtonEnum.ExpandOrShrink.ToString(),
                AppBarButtonEnum.ShowOrHidAnswerPanel.ToString(),
                AppBarButtonEnum.ReplyProgress.ToString(),
                AppBarButtonEnum.SubmitPaper.ToString()
            });
        }

        public virtual bool IsEnabledTimer()
        {
            return true;
        }


        /// <summary>
        /// Exposes this engine to the app bar page under the name PaperEngine for both sync and
        /// async calls, which is why so many public methods return strings.
        /// </summary>
        public virtual FormAppBar CreateAppBar()
        {
            return new FormAppBar(new List<JsbDescriptor>
            {
                new JsbDescriptor()
                {
                    Name = "PaperEngine",
                    Object = this,
                    Type = JsbDescriptor.JsbType.Sync | JsbDescriptor.JsbType.ASync
                }
            });
        }

        /// <summary>
        /// A name that does not parse, compared without regard to case, leaves the current
        /// selection untouched. A valid name clears part and item first, then selects the first
        /// matching part and its first item, so a type with no matching part leaves both null.
        /// </summary>
        public virtual void ActivePartByType(string typeName)
        {
            if (!Enum.TryParse(typeName, true, out QuestionType type))
            {
                return;
            }

            ActivePart = null;
            ActiveItem = null;
            foreach (var part in Paper.Parts)
            {
                if (PartType(part) == type)
                {
                    ActivePart = part;
                    if (ActivePart.Items.Count > 0)
                    {
                        ActiveItem = ActivePart.Items[0];
                    }

                    Log.Debug($"Found matched part by type {type}");
                    return;
                }
            }
        }

        /// <summary>
        /// Only the part is cleared; ActiveItem keeps its value.
        /// </summary>
        public virtual void DisposeActivePart()
        {
            ActivePart = null;
        }

        /// <summary>
        /// Unlike the string overload, this leaves ActiveItem as it was, so the item may belong to
        /// a different part until navigation moves it.
        /// </summary>
        public virtual void ActivePartByType(QuestionType type)
        {
            ActivePart = null;
            foreach (var part in Paper.Parts)
            {
                if (PartType(part) == type)
                {
                    ActivePart = part;
                    break;
                }
            }
        }

        /// <summary>
        /// Only the first sub-item of each item in choice parts is checked. One unanswered item
        /// returns false, and a paper with no choice parts returns true.
        /// </summary>
        public virtual bool ChoiceQuestionIsCompleted()
        {
            foreach (var part in Paper.Parts)
            {
                if (!IsChoicePart(part))
                    continue;
                foreach (var item in part.Items)
                {
                    bool replied = false;
                    foreach (var option in _userAnswers)
                    {
                        if (option.PartSid == part.Sid && option.ItemSid == item.Sid &&
                            item.SubItemList[0].Sid == option.SubItemSid)
                        {
                            replied = true;
                            break;
                        }
                    }

                    if (!replied)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks the first sub-item of every item in every part through IsAnswered. For
        /// file-operation items that means a tracked file must have changed, not only a stored
        /// choice.
        /// </summary>
        public virtual bool IsAllQuestionReplied()
        {
            foreach (var part in Paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    if (!IsAnswered(part.Sid, item.Sid, item.SubItemList[0].Sid))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static bool IsChoicePart(PaperPart part)
        {
            return PartType(part) == QuestionType.Choice;
        }

        public bool ActivePartIsChoice()
        {
            return ActivePartType() == QuestionType.Choice;
        }

        public virtual bool HasItem()
        {
            return ActivePart != null && ActivePart.Items.Count > 0;
        }


        /// <summary>
        /// Also moves ActiveItem to the first item as a side effect, so a later NextItem call
        /// continues from it.
        /// </summary>
        public virtual string FirstItem()
        {
            if (ActivePart == null || ActivePart.Items.Count <= 0)
            {
                return null;
            }

            var item = ActivePart.Items[0];
            ActiveItem = item;

            return JsonUtils.Serialize(item);
        }

        /// <summary>
        /// When no item is active, the first item is chosen. When the active item is last, or is
        /// not in ActivePart, the loop ends without a target, so ActiveItem becomes null and null
        /// is returned. For example, with 3 items and the active one at index 2, next is 3, which
        /// is not less than 3, so the result is null, and a further call starts again at the first
        /// item.
        /// </summary>
        public virtual string NextItem()
        {
            //下一题本身没有状态，所以在切换前不能将一定有一个选中的，需要判断若没有选中的，则返回的是第一题
            Item targetItem = null;
            for (var i = 0; i < ActivePart.Items.Count; i++)
            {
                var item = ActivePart.Items[i];
                //初始状态没有选中任何题目的时候
                if (ActiveItem == null)
                {
                    targetItem = item;
                    break;
                }

                if (item.Sid == ActiveItem.Sid)
                {
                    var next = i + 1;
                    if (next >= ActivePart.Items.Count)
                    {
                        break;
                    }

                    targetItem = ActivePart.Items[next];
                    break;
                }
            }

            ActiveItem = targetItem;

            return targetItem == null ? null : JsonUtils.Serialize(targetItem);
        }

        /// <summary>
        /// Mirror of NextItem: the first item is chosen when none is active, and moving back from
        /// index 0 clears ActiveItem and returns null.
        /// </summary>
        public virtual string PrevItem()
        {
            //上一题和下一题的逻辑同理
            Item targetItem = null;
            for (var i = 0; i < ActivePart.Items.Count; i++)
            {
                var item = ActivePart.Items[i];

                if (ActiveItem == null)
                {
                    targetItem = item;
                    break;
                }

                if (item.Sid == ActiveItem.Sid)
                {
                    var prev = i - 1;
                    if (prev < 0)
                    {
                        break;
                    }

                    targetItem = ActivePart.Items[prev];
                    break;
                }
            }

            ActiveItem = targetItem;

            return targetItem == null ? null : JsonUtils.Serialize(targetItem);
        }

        /// <summary>
        /// Matches on the item's Seq value, not its list index. A seq with no match clears
        /// ActiveItem and returns null.
        /// </summary>
        public virtual string ToItem(int seq)
        {
            Item targetItem = null;
            foreach (var item in ActivePart.Items)
            {
                if (item.Seq == seq)
                {
                    targetItem = item;
                    break;
                }
            }

            ActiveItem = targetItem;

            return targetItem == null ? null : JsonUtils.Serialize(targetItem);
        }

        /// <summary>
        /// Returns true when no item is active and the part has any items, because NextItem would
        /// then pick the first one. An empty part or an active item from another part gives false.
        /// </summary>
        public virtual bool HasNextItem()
        {
            if (ActivePart == null)
                return false;

            for (var i = 0; i < ActivePart.Items.Count; i++)
            {
                var item = ActivePart.Items[i];

                if (ActiveItem == null)
                    return true;

                if (item.Sid == ActiveItem.Sid)
                {
                    return i + 1 < ActivePart.Items.Count;
                }
            }

            return false;
        }

        /// <summary>
        /// With no active item this returns false, matching HasNextItem's view that navigation
        /// starts at the first item.
        /// </summary>
        public virtual bool HasPrevItem()
        {
            if (ActivePart == null)
                return false;

            for (var i = 0; i < ActivePart.Items.Count; i++)
            {
                var item = ActivePart.Items[i];

                if (ActiveItem == null)
                    return false;

                if (item.Sid == ActiveItem.Sid)
                {
                    return i - 1 >= 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Processes holding files in the directory are killed first, because locked files would
        /// stop the empty-then-delete steps.
        /// </summary>
        public virtual void CleanupKsDirectory()
        {
            CloseLockedProcess();
            FileUtils.EnsureDirectoryEmpty(GetKsDirectory(), true);
            FileUtils.EnsureDirectoryDeleted(GetKsDirectory(), false);
        }

        /// <summary>
        /// Control.Invoke waits for the delegate to finish, so ret is assigned before the method
        /// returns whichever thread called it. Exceptions from the internal call, including the
        /// user cancelling, reach the caller.
        /// </summary>
        public MarkResult MarkActiveItemWithCheck(bool storeInLocal)
        {
            MarkResult ret = null;
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.Invoke(new Action(() =>
                {
                    ret = MarkActiveItemWithCheckInternal(storeInLocal);
                }));
            }
            else
            {
                ret = MarkActiveItemWithCheckInternal(storeInLocal);
            }

            return ret;
        }

        /// <summary>
        /// Checks problems for the active item only, but the running-editor check covers the whole
        /// machine. If any listed editor process is open, a dialog asks the user to close it, and
        /// any result other than Yes or OK aborts scoring with an exception.
        /// </summary>
        public MarkResult MarkActiveItemWithCheckInternal(bool storeInLocal)
        {
            var problems = GetProblemsInner(true);

            List<Problem> processLockProblems = new List<Problem>();
            foreach (var problem in problems)
            {
                if (problem.Type == ProblemType.ProcessNotClose)
                {
                    processLockProblems.Add(problem);
                }
            }
            if (processLockProblems.Count > 0)
            {
                var appNotCloseTip = Pages.Instance.AppNotCloseTip();

                var dialogResult = WebForm
                    .CreateLocalFileBaseApplicationPath(appNotCloseTip).ShowDialog();
                if (dialogResult != DialogResult.Yes && dialogResult != DialogResult.OK)
                {
                    throw new Exception("User canceled");
                }
            }
            return MarkActiveItemInternal(storeInLocal);
        }

        /// <summary>
        /// The scoring work runs inside LoadingForm with a progress message. Errors are shown in a
        /// message box, and result holds whatever the completion callback assigned, or null if it
        /// never ran.
        /// </summary>
        public MarkResult MarkActiveItemInternal(bool storeInLocal)
        {
            MarkResult result = null;
            ActiveForm().Invoke(new Action(() =>
            {
                Action<Exception> afterError = e => { MessageBox.Show(e.Message); };
                LoadingForm.Initialize(
                    (form, index) =>
                    {
                        form.MessageInfo = "正在评分，请稍候...";
                        return MarkItemInternal(ActivePart, ActiveItem, storeInLocal);
                    }
                    , afterError, d =>
                    {
                        result = (MarkResult)d;
                    });
            }));
            return result;
        }

        /// <summary>
        /// Same marshalling pattern as MarkActiveItemWithCheck, but it returns the serialized list
        /// of results for the whole active part.
        /// </summary>
        public string MarkActivePartWithCheck(bool storeInLocal)
        {
            string ret = null;
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.Invoke(new Action(() =>
                {
                    ret = MarActivePartWithCheckInternal(storeInLocal);
                }));
            }
            else
            {
                ret = MarActivePartWithCheckInternal(storeInLocal);
            }

            return ret;
        }

        /// <summary>
        /// Unlike the item variant, problems are gathered for every item in the paper, but only the
        /// open-editor problems stop the flow.
        /// </summary>
        private string MarActivePartWithCheckInternal(bool storeInLocal)
        {
            var problems = GetProblemsInner(false);
            List<Problem> processLockProblems = new List<Problem>();
            foreach (var problem in problems)
            {
                if (problem.Type == ProblemType.ProcessNotClose)
                {
                    processLockProblems.Add(problem);
                }
            }
            if (processLockProblems.Count > 0)
            {
                var appNotCloseTip = Pages.Instance.AppNotCloseTip();

                var dialogResult = WebForm
                    .CreateLocalFileBaseApplicationPath(appNotCloseTip).ShowDialog();
                if (dialogResult != DialogResult.Yes && dialogResult != DialogResult.OK)
                {
                    throw new Exception("User canceled");
                }
            }


            return MarkActivePart(storeInLocal);
        }

        /// <summary>
        /// The part chosen here filters records by part, while the sub-item still comes from
        /// ActiveItem or ActivatedSubItem.
        /// </summary>
        public string PreviousMarkRecord(PaperPart part)
        {
            return JsonUtils.Serialize(ItemPreviousMarkRecord(part, ActiveItem));
        }

        public string ActivePartPreviousMarkRecord()
        {
            if (ActivePart == null)
            {
                return null;
            }

            return PreviousMarkRecord(ActivePart);
        }

        public string ActiveItemPreviousMarkRecord()
        {
            return JsonUtils.Serialize(ItemPreviousMarkRecord(ActivePart, ActiveItem));
        }


        /// <summary>
        /// Scans every stored record and keeps those whose part Sid and name both match. A record
        /// matches on ActivatedSubItem when one is set, otherwise on the item's primary sub-item.
        /// Each item Sid bucket contributes at most one record, because of the break after the
        /// first hit. A null part or item gives an empty list.
        /// </summary>
        protected virtual List<MarkResult> ItemPreviousMarkRecord(PaperPart part, Item item)
        {
            var list = new List<MarkResult>();
            if (part != null && item != null)
            {
                SubItem subItem = FindOutPrimarySubItem(item);
                foreach (var key1 in ItemMarkRecord.Keys)
                {
                    var dictionary = ItemMarkRecord[key1];
                    foreach (var key2 in dictionary.Keys)
                    {
                        var tmp = dictionary[key2];
                        if (tmp.PartId == part.Sid && tmp.PartName == part.Name)
                        {
                            if (ActivatedSubItem != null && ActivatedSubItem.Sid == tmp.SubItemSid)
                            {
                                list.Add(tmp);
                                break;
                            }
                            if (ActivatedSubItem == null && tmp.SubItemSid == subItem.Sid)
                            {
                                list.Add(tmp);
                                break;
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// The part is captured before Invoke so the score is computed for the part that was active
        /// at call time.
        /// </summary>
        public virtual string MarkActivePart(bool storeInLocal)
        {
            string result = null;
            var part = ActivePart;
            ActiveForm().Invoke(new Action(() =>
            {
                Action<Exception> afterError = e => { MessageBox.Show(e.Message); };
                LoadingForm.Initialize(
                    (form, index) =>
                    {
                        form.MessageInfo = "正在评分，请稍候...";
                        return JsonUtils.Serialize(MarkPartInternal(storeInLocal, part));
                    }, afterError,
                    d => { result = (string)d; });
            }));

            return result;
        }

        /// <summary>
        /// Runs on the calling thread without LoadingForm, stores every result locally and caches
        /// the JSON so that GetLastPaperMarkRecord can return it without marking again.
        /// </summary>
        public virtual string MarkPaper()
        {
            return LastPaperMarkRecord = JsonUtils.Serialize(MarkPartInternal(true, Paper.Parts.ToArray()));
        }

        public virtual string MarkActiveItem()
        {
            string result = null;
            ActiveForm().Invoke(new Action(() =>
            {
                Action<Exception> afterError = e => { MessageBox.Show(e.Message); };
                LoadingForm.Initialize(
                    (form, index) =>
                    {
                        form.MessageInfo = "正在评分，请稍候...";
                        return JsonUtils.Serialize(MarkItemInternal(ActivePart, ActiveItem, true));
                    }, afterError,
                    d => { result = (string)d; });
            }));
            return result;
        }

        /// <summary>
        /// Picks the first sub-item flagged IsComplete, and falls back to the first sub-item when
        /// none is flagged. A null item gives null.
        /// </summary>
        public virtual SubItem FindOutPrimarySubItem(Item item)
        {
            if (item == null)
            {
                return null;
            }
            SubItem subItem = null;
            foreach (var tmpSubItem in item.SubItemList)
            {
                if (tmpSubItem.IsComplete)
                {
                    subItem = tmpSubItem;
                    break;
                }
            }
            if (subItem == null)
            {
                subItem = item.SubItemList[0];
            }
            return subItem;
        }

        public virtual MarkResult MarkActivePartSubItemWithCheck(string itemId, string subItemId)
        {
            MarkResult ret = null;
            var activeForm = ActiveForm();
            if (activeForm.InvokeRequired)
            {
                activeForm.Invoke(new Action(() =>
                {
                    ret = MarkActivePartSubItemWithCheckInternal(itemId, subItemId);

                }));

            }
            else
            {
                ret = MarkActivePartSubItemWithCheckInternal(itemId, subItemId);
            }
            return ret;
        }

        /// <summary>
        /// Looks the item up across the whole paper and picks the sub-item by Sid, then scores it
        /// under ActivePart. The result is stored locally, and the candidate directory is read
        /// (toMarkEmpty is false).
        /// </summary>
        private MarkResult MarkActivePartSubItemInternal(string itemId, string subItemId)
        {
            MarkResult result = null;
            ActiveForm().Invoke(new Action(() =>
            {
                Action<Exception> afterError = e => { MessageBox.Show(e.Message); };
                LoadingForm.Initialize(
                    (form, index) =>
                    {
                        form.MessageInfo = "正在评分，请稍候...";
                        var item = FindItem(itemId);
                        SubItem subItem = null;
                        if (item != null)
                        {
                            foreach (var subItem1 in item.SubItemList.Where(subItem1 => subItem1.Sid == subItemId))
                            {
                                subItem = subItem1;
                                break;
                            }
                        }

                        return MarkItemInternal(ActivePart, item, subItem, true, false);
                    }, afterError,
                    d => { result = (MarkResult)d; });
            }));
            return result;
        }
        /// <summary>
        /// Checks the whole paper for problems, like the part variant, before scoring one specific
        /// sub-item.
        /// </summary>
        private MarkResult MarkActivePartSubItemWithCheckInternal(string itemId, string subItemId)
        {
            var problems = GetProblemsInner(false);
            List<Problem> processLockProblems = new List<Problem>();
            foreach (var problem in problems)
            {
                if (problem.Type == ProblemType.ProcessNotClose)
                {
                    processLockProblems.Add(problem);
                }
            }
            if (processLockProblems.Count > 0)
            {
                var appNotCloseTip = Pages.Instance.AppNotCloseTip();

                var dialogResult = WebForm
                    .CreateLocalFileBaseApplicationPath(appNotCloseTip).ShowDialog();
                if (dialogResult != DialogResult.Yes && dialogResult != DialogResult.OK)
                {
                    throw new Exception("User canceled");
                }
            }

            return MarkActivePartSubItemInternal(itemId, subItemId);
        }

        /// <summary>
        /// Only the first stored answer for the part and item is used as the user's choice. One
        /// mark standard is chosen per call, so fullScore and getScore each come from that standard
        /// alone.
        /// </summary>
        public virtual MarkResult MarkItemInternal(PaperPart part, Item item, SubItem subItem, bool storeInLocal, bool toMarkEmpty)
        {
            Log.Info("准备评分 " + part.Name + " " + item.Sid);
            UserActionOption userAction = null;
            double getScore = 0;
            double fullScore = 0;
            var sb = new StringBuilder();
            foreach (var option in _userAnswers)
            {
                if (option.PartSid == part.Sid && option.ItemSid == item.Sid)
                {
                    userAction = option;
                    break;
                }
            }

            List<ScoringPointGroupResult> scoringPointGroupResults = null;
            var resources = new List<FileResource>();
            List<string> symbol = new List<string>();
            if (item.MarkStandardList != null && item.MarkStandardList.Count > 0)
            {
                ItemMarkStandard standard = FindOutMarkStandard(item, subItem);

                ScoreFeedBack scoreFeedBack = null;
                Log.Info(string.Format("准备评分，评分类型为{0}", standard.StandardType));
                // File-operation scoring reads the reply files and scores a directory list. With
                // toMarkEmpty a new empty temp directory is scored instead of the candidate
                // directory, while the resources below are still read from the candidate
                // directory.
                if (standard.StandardType == MarkStandardType.OperationReplyState)
                {
                    var ksDirectory = GetKsDirectory();
                    var ksDirectoryList = new List<string>();
                    if (toMarkEmpty)
                    {
                        var tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                        if (!Directory.Exists(tempDir))
                        {
                            Directory.CreateDirectory(tempDir);
                        }
                        ksDirectoryList.Add(tempDir);
                    }
                    else
                    {
                        ksDirectoryList.Add(ksDirectory);
                    }
                    var fileOperationMarkStandard = (FileOperationMarkStandard)standard.MarkStandardInterface;
                    Log.Info("准备初始化评分工具");
                    // The mark tool must be initialized before its file lists are requested, and
                    // GetMarkDetermineFiles is called before GetReplyStateDetermineFiles.
                    fileOperationMarkStandard.InitializeMarkTool(FileSynchronizer.WorkDirectory, SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.MarkTypeEnum.Student);
                    Log.Info("评分工具初始化完成");


                    fileOperationMarkStandard.GetMarkDetermineFiles();
                    List<DetermineFileEntry> determineFileEntries = fileOperationMarkStandard.GetReplyStateDetermineFiles();

                    Log.Info("准备编码作答文件");
                    foreach (var determineFileEntry in determineFileEntries)
                    {
                        var file = Path.Combine(ksDirectory, determineFileEntry.FullName);
                        if (File.Exists(file))
                        {
                            var fileInfo = new FileInfo(file);
                            // Files larger than 5 * 1024 * 1024 = 5,242,880 bytes are only logged
                            // and left out of Resources. Smaller ones are embedded as base64 with
                            // a CRC-64 and their relative path.
                            if (fileInfo.Length > 5 * 1024 * 1024)
                            {
                                Log.Warn($"文件 {file} 大小超过限制，将不会被保存至云端");
                            }
                            else
                            {
                                resources.Add(new FileResource()
                                {
                                    RelativeName = GetRelativePath(GetKsDirectory(), file),
                                    Name = determineFileEntry.FullName,
                                    Content = new DataURL(Convert.ToBase64String(File.ReadAllBytes(file))).Content(),
                                    Crc64 = Crc64Native.ComputeCrc64(file),
                                    LocalFile = file
                                });
                            }
                        }
                    }
                    Log.Info("作答文件编码完成");
                    Log.Info("准备评分" + item.Sid + " - " + subItem.Sid);
                    scoreFeedBack = standard.Mark(ksDirectoryList, out scoringPointGroupResults);
                    Log.Info("评分完成");
                }
                else if (standard.StandardType == MarkStandardType.ChoiceAnswers)
                {
                    // With no recorded answer, the standard's default feedback is used, so an
                    // unanswered choice item still gets a ScoreFeedBack.
                    if (userAction != null)
                    {

                        Log.Info("准备评分" + item.Sid + " - " + subItem.Sid);
                        symbol = GetAnswerSymbol(subItem, userAction.OptionSid);
                        scoreFeedBack = standard.Mark(symbol);
                        Log.Info("评分完成");

                    }
                    else
                    {
                        scoreFeedBack = ((RulesMarkStandard<ScoreFeedBack>)standard.MarkStandardInterface).DefaultFeedBack;
                    }
                }
                // The full score is counted even when no feedback came back, so the total can
                // exceed the score earned.
                fullScore += standard.GetFullScore();
                if (scoreFeedBack != null)
                {
                    getScore += scoreFeedBack.Score;
                    sb.AppendLine(scoreFeedBack.MarkDescription);
                }
            }

            // Builds one result per scored sub-item. ReplyOptionSid stays null when nothing was
            // chosen, and ReplySymbol is empty for file-operation items.
            var ret = new MarkResult
            {
                Score = getScore.Sub(2),
                ItemSeq = item.Seq,
                ScoringDetail = scoringPointGroupResults,
                TotalScore = fullScore.Sub(2),
                ScoreDescription = sb.ToString(),
                ItemSid = item.Sid,
                SubItemSid = subItem.Sid,
                PartName = part.Name,
                Resources = resources,
                ReplyOptionSid = userAction?.OptionSid,
                ReplySymbol = symbol,
                PartType = PartType(part),
                PartId = part.Sid,
                Item = item,
                Text = "本次非常棒，争取一鼓作气，进入学霸领域！"
            };


            // Stores the result under the item and sub-item Sids, replacing any previous result.
            // These entries are what SubItemIsMarked and the previous-record queries see.
            if (storeInLocal)
            {
                if (!ItemMarkRecord.ContainsKey(item.Sid))
                {
                    ItemMarkRecord[item.Sid] = new Dictionary<string, MarkResult>();
                }

                ItemMarkRecord[item.Sid][subItem.Sid] = ret;
            }

            return ret;
        }

        /// <summary>
        /// Prefers the standard whose SubItemId equals the sub-item's Sid and otherwise returns the
        /// first standard. An item with a SubItemCount of zero or below gives null.
        /// </summary>
        protected virtual ItemMarkStandard FindOutMarkStandard(Item item, SubItem subItem)
        {
            if (item.SubItemCount <= 0)
            {
                return null;
            }
            foreach (var markStandard in item.MarkStandardList)
            {
                if (markStandard.SubItemId == subItem.Sid)
                {
                    return markStandard;
                }
            }
            return item.MarkStandardList[0];
        }

        /// <summary>
        /// An explicitly activated sub-item wins; otherwise the primary sub-item from
        /// FindOutPrimarySubItem is scored.
        /// </summary>
        protected virtual MarkResult MarkItemInternal(PaperPart part, Item item, bool storeInLocal)
        {
            if (ActivatedSubItem != null)
            {
                return MarkItemInternal(part, item, ActivatedSubItem, storeInLocal, false);
            }

            return MarkItemInternal(part, item, FindOutPrimarySubItem(item), storeInLocal, false);
        }

        /// <summary>
        /// Normalizes both paths to forward slashes and cuts off root by length, so the result
        /// keeps the leading separator. For example, root C:\ks and file C:\ks\a\b.docx become
        /// C:/ks (length 5) and /a/b.docx.
        /// </summary>
        public virtual string GetRelativePath(string root, string absFile)
        {
            root = root.Replace("\\", "/");
            absFile = absFile.Replace("\\", "/");
            return absFile.Substring(root.Length).Replace("\\", "/");
        }

        /// <summary>
        /// Null entries in parts are skipped. Each item is scored through MarkItemInternal with the
        /// active or primary sub-item, giving one result per item in paper order.
        /// </summary>
        public virtual List<MarkResult> MarkPartInternal(bool storeInLocal, params PaperPart[] parts)
        {
            var ret = new List<MarkResult>();
            Log.Info($"准备评分，共计{parts.Length}个模块");
            foreach (var part in parts)
            {
                if (part != null)
                {
                    Log.Info("准备评分 " + part.Name + " 模块");
                    foreach (var item in part.Items)
                    {
                        // 获取当前分数
                        var result = MarkItemInternal(part, item, storeInLocal);
                        ret.Add(result);
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Uses the current ActivePart and ActiveItem Sids, so both must be set before a page
        /// records an answer.
        /// </summary>
        public virtual string SetUserActionWithActive(string subItemSid, string optionSid)
        {
            return SetUserAction(ActivePart.Sid, ActiveItem.Sid, subItemSid, optionSid);
        }

        private void RemoveUserAnswer(string partSid, string itemSid, string subItemSid)
        {
            _userAnswers.RemoveWhere(o => o.PartSid == partSid && o.ItemSid == itemSid && o.SubItemSid == subItemSid);
        }

        /// <summary>
        /// The answer state is computed before the old entry is removed, and correctness is checked
        /// against the paper, not against stored answers. The returned JSON tells the page whether
        /// to show correctness, whether re-answering is allowed, and that it must not auto-advance.
        /// </summary>
        public virtual string SetUserAction(string partSid, string itemSid, string subItemSid, string optionSid)
        {
            var answerState = new AnswerState()
            {
                IsCorrect = AnswerIsCorrect(partSid, itemSid, subItemSid, optionSid),
                ShowAnswerStatus = ShouldShowShowAnswerStatus(),
                CanReAnswer = ShouldCanReAnswer(),
                AutomaticNext = false
            };
            RemoveUserAnswer(partSid, itemSid, subItemSid);
            _userAnswers.Add(new UserActionOption
            {
                PartSid = partSid,
                ItemSid = itemSid,
                SubItemSid = subItemSid,
                OptionSid = optionSid,
                AnswerState = answerState
            });
            return JsonUtils.Serialize(answerState);
        }

        /// <summary>
        /// Resets both choice flags along with the answers; the mark records in ItemMarkRecord are
        /// not touched.
        /// </summary>
        protected virtual void ClearUserActions()
        {
            IsChoiceQuestionsStarted = false;
            IsChoiceQuestionsSubmit = false;
            _userAnswers.Clear();
        }

        protected virtual bool ShouldCanReAnswer()
        {
            return false;
        }

        protected virtual bool ShouldShowShowAnswerStatus()
        {
            return true;
        }

        /// <summary>
        /// Only single-answer single-media choice sub-items produce a symbol; other types return an
        /// empty list. The letter counts up from A for each option before the match, so with
        /// options o1, o2 and o3 and optionSid o2 the result is B. An optionSid matching none of
        /// the three yields D.
        /// </summary>
        public virtual List<string> GetAnswerSymbol(SubItem subItem, string optionSid)
        {
            var result = new List<string>();
            switch (subItem.SubItemType)
            {
                case SubItemType.ChoiceQuestionWithSingleAnswerSingleMedia:
                    {
                        var interactionChoice =
                            (InteractionChoice)subItem.InteractionList.FirstOrDefault()?.ConcreteInteraction;
                        var options = interactionChoice.OptionList;
                        var j = 'A';
                        for (var i = 0; i < options.Count; i++)
                        {
                            if (options[i].Sid != optionSid)
                            {
                                j++;
                                continue;
                            }

                            break;
                        }

                        result.Add(j.ToString());
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Checks the given option against the first sub-item of the item found by Sid anywhere in
        /// the paper.
        /// </summary>
        public virtual bool AnswerIsCorrect(string itemSid, string optionSid)
        {
            var item = FindItem(itemSid);
            return AnswerIsCorrect(item.SubItemList[0], optionSid);
        }

        /// <summary>
        /// Finds the sub-item by walking part, item and sub-item Sids. It stops at the first part
        /// and item with matching Sids, and returns false when any level has no match.
        /// </summary>
        public virtual bool AnswerIsCorrect(string partSid, string itemSid, string subItemSid, string optionSid)
        {
            foreach (var part in Paper.Parts)
            {
                if (part.Sid == partSid)
                {
                    foreach (var item in part.Items)
                    {
                        if (item.Sid == itemSid)
                        {
                            foreach (var subItem in item.SubItemList)
                            {
                                if (subItem.Sid == subItemSid)
                                {
                                    return AnswerIsCorrect(subItem, optionSid);
                                }
                            }

                            break;
                        }
                    }

                    break;
                }
            }

            return false;

        }

        /// <summary>
        /// The option is turned into its letter and scored by each mark standard of the owning
        /// item. score keeps the feedback of the last standard, while fullScore sums them all; the
        /// answer counts as correct when the two differ by less than 0.01, for example score 2
        /// against a full score of 2.
        /// </summary>
        public virtual bool AnswerIsCorrect(SubItem subItem, string optionSid)
        {
            var symbol = GetAnswerSymbol(subItem, optionSid);
            var score = new ScoreFeedBack();
            var item = subItem.Owner;
            var fullScore = 0f;
            foreach (var markStandard in item.MarkStandardList)
            {
                score = markStandard.Mark(symbol);
                fullScore += markStandard.GetFullScore();
            }
            return Math.Abs(score.Score - fullScore) < 0.01;
        }

        public virtual string GetLastPaperMarkRecord()
        {
            return LastPaperMarkRecord;
        }

        public virtual void OpenKsDirectory()
        {
            ProcessHelper.ExecuteExplorerWithNotWait(GetKsDirectory());
        }

        public virtual void OpenOriginalResourceDirectory()
        {
            ProcessHelper.ExecuteExplorerWithNotWait(GetOriginalResourceDirectory());
        }

        /// <summary>
        /// The directory name is the candidate ticket number under the shared temp resource
        /// directory.
        /// </summary>
        public virtual string GetOriginalResourceDirectory()
        {
            return Path.Combine(FileSynchronizer.TempResourceDirectoryForStudent, GetKsTicketNumber());
        }

        public virtual string GetPaperResourceDirectory()
        {
            return Path.Combine(FileSynchronizer.PaperResourceDirectory, GetKsTicketNumber());
        }

        /// <summary>
        /// Path.Combine with an empty second part returns the paper resource directory itself, so
        /// when no sub-item can be found the base directory is used.
        /// </summary>
        public virtual string GetActiveItemPaperResourceDirectory()
        {
            var subItem = GetActiveOrPrimarySubItem();
            return Path.Combine(GetPaperResourceDirectory(), subItem == null ? "" : subItem.Sid);
        }

        public virtual PaperPart FindPart(string partSid)
        {
            foreach (var part in Paper.Parts)
            {
                if (part.Sid == partSid)
                {
                    return part;
                }
            }
            return null;
        }

        /// <summary>
        /// A stored answer decides the result first: it counts only if its AnswerState is set.
        /// Without one, a file-operation item in a part that has been activated counts as answered
        /// when any reply-state file exists and KsFileTracker reports it changed since it was
        /// registered.
        /// </summary>
        public virtual bool IsAnswered(string partId, string itemId, string subItemId)
        {
            foreach (var answer in _userAnswers)
            {
                if (answer.PartSid == partId && answer.ItemSid == itemId && answer.SubItemSid == subItemId)
                {
                    return answer.AnswerState != null;
                }
            }

            if (_activeParts.Contains(partId))
            {
                var item = FindItem(itemId);
                if (item != null)
                {
                    if (item.SubItemList[0].SubItemType == SubItemType.FileOperation)
                    {
                        foreach (var itemMarkStandard in item.MarkStandardList)
                        {
                            if (itemMarkStandard.StandardType == MarkStandardType.OperationReplyState)
                            {
                                var ksDirectory = GetKsDirectory();
                                var fileOperationMarkStandard =
                                    (FileOperationMarkStandard)itemMarkStandard.MarkStandardInterface;
                                fileOperationMarkStandard.InitializeMarkTool(FileSynchronizer.WorkDirectory, SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.MarkTypeEnum.Student);
                                var determineFileEntries = fileOperationMarkStandard.GetReplyStateDetermineFiles();
                                foreach (var determineFileEntry in determineFileEntries)
                                {
                                    var file = Path.Combine(ksDirectory, determineFileEntry.FullName);
                                    if (File.Exists(file) && KsFileTracker.IsChanged(file))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks within ActivePart; with no active part nothing counts as answered.
        /// </summary>
        public virtual bool IsAnswered(string itemId, string subItemId)
        {
            if (ActivePart == null)
                return false;

            return IsAnswered(ActivePart.Sid, itemId, subItemId);
        }

        /// <summary>
        /// Searches all parts and returns the first item with that Sid, or null.
        /// </summary>
        public Item FindItem(string itemId)
        {
            foreach (var part in Paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    if (item.Sid == itemId)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Counts sub-items, not items, and itemSeq is a running number across the whole paper.
        /// With two parts of 3 and 2 sub-items, the second part's entries get itemSeq 4 and 5 and
        /// totalCount ends at 5.
        /// </summary>
        public string GetAnswerProgress()
        {

            var totalCount = 0;
            var answeredCount = 0;
            var items = new List<object>();
            foreach (var part in Paper.Parts)
            {
                var partProgress = new
                {
                    partId = part.Sid,
                    partSeq = part.Seq,
                    partName = part.Name,
                    Items = new List<object>()
                };

                items.Add(partProgress);
                foreach (var item in part.Items)
                {
                    foreach (var subItem in item.SubItemList)
                    {
                        totalCount++;
                        var replied = IsAnswered(part.Sid, item.Sid, subItem.Sid);
                        if (replied)
                        {
                            answeredCount++;
                        }

                        partProgress.Items.Add(new
                        {
                            itemId = item.Sid,
                            subItemId = subItem.Sid,
                            replied,
                            itemSeq = totalCount
                        });
                    }
                }
            }
            return JsonUtils.Serialize(new
            {
                totalCount,
                answeredCount,
                activePart = new
                {
                    partId = ActivePart?.Sid,
                    partSeq = ActivePart?.Seq,
                    partName = ActivePart?.Name
                },
                items
            });
        }

        /// <summary>
        /// Matches only on item and sub-item Sid, ignoring the part, and returns the first stored
        /// action or null.
        /// </summary>
        public virtual string GetSubItemAnswerState(string itemId, string subItemId)
        {
            foreach (var action in _userAnswers)
            {
                if (action.ItemSid == itemId && action.SubItemSid == subItemId)
                {
                    return JsonUtils.Serialize(action);
                }
            }

            return null;
        }

        /// <summary>
        /// Choice standards add one entry per rule with its short text and score, separated by a
        /// list mark. File and label reply-state standards add nothing to the description, and any
        /// other standard type throws ArgumentOutOfRangeException. Each standard's Explain is added
        /// to the analysis.
        /// </summary>
        public virtual string GetStandardAnswer(string itemId, string subItemId)
        {
            StringBuilder analyze = new StringBuilder();
            StringBuilder description = new StringBuilder();
            var item = FindItem(itemId);
            if (item != null)
            {
                foreach (var markStandard in item.MarkStandardList)
                {
                    switch (markStandard.MarkStandardInterface.MarkStandardType)
                    {
                        case MarkStandardType.ChoiceAnswers:
                            {
                                var total = ((RulesMarkStandard<ScoreFeedBack>)markStandard.MarkStandardInterface)
                                    .RuleSet.Count;
                                for (var i = 0; i < total; i++)
                                {
                                    var pair =
                                        ((RulesMarkStandard<ScoreFeedBack>)markStandard.MarkStandardInterface).RuleSet[
                                            i];
                                    var str = pair.Key.GetShortTextDescription(markStandard.StartInteraction);
                                    description.AppendLine(str).Append(" ").Append(pair.Value.Score).Append("分");

                                    if (i + 1 < total)
                                    {
                                        description.Append("、");
                                    }
                                }

                                break;
                            }
                        case MarkStandardType.OperationReplyState:
                        case MarkStandardType.LabelReplyState:
                            {
                                break;
                            }
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    analyze.AppendLine(markStandard.Explain);
                }
            }

            // An empty or whitespace-only description or analysis is replaced by placeholder text,
            // so the page always receives both fields.
            return JsonUtils.Serialize(new
            {
                description = description.ToString().Trim().Length == 0 ? "无" : description.ToString(),
                analyze = analyze.ToString().Trim().Length == 0 ? "暂无解析" : analyze.ToString()
            });
        }

        public virtual string GetPaper()
        {
            return JsonUtils.Serialize(Paper);
        }

        public string GetPaperId()
        {
            return Paper?.Sid;
        }

        /// <summary>
        /// seq counts every item of every part, including items whose type is not requested, so it
        /// is the item's position in the whole paper. If the first part has 10 items and is
        /// skipped, the first returned item has seq 11.
        /// </summary>
        public virtual string GetItemByPartTypes(string typeNames)
        {
            var types = typeNames.Deserialize<List<QuestionType>>();
            var ret = new List<object>();
            var seq = 0;
            var activePartType = ActivePartType();
            foreach (var part in Paper.Parts)
            {
                var type = PartType(part);
                var typeIndex = types.IndexOf(type);
                foreach (var item in part.Items)
                {
                    var localSeq = ++seq;
                    if (typeIndex < 0)
                        continue;
                    ret.Add(new
                    {
                        seq = localSeq,
                        item,
                        type = types[typeIndex].ToString(),
                        isActive = activePartType == types[typeIndex]
                    });
                }
            }

            return JsonUtils.Serialize(ret);
        }

        /// <summary>
        /// Without the active-only flag every item is checked. With it, only the active item is
        /// checked, or every item when no item is active.
        /// </summary>
        protected virtual bool IsNeedCheckProblem(Item item, bool onlyCheckActiveItemProblem)
        {
            if (onlyCheckActiveItemProblem)
            {
                if (ActiveItem != null && ActiveItem.Sid == item.Sid)
                {
                    return true;
                }
            }
            return ActiveItem == null || !onlyCheckActiveItemProblem;

        }

        /// <summary>
        /// Custom problems come first, then missing reply files or folders for every checked
        /// file-operation item, then the listed editor processes found running. itemSeq counts only
        /// checked items, so with the active-only flag the active item's problems carry ItemSeq 1.
        /// </summary>
        public virtual List<Problem> GetProblemsInner(bool onlyCheckActiveItemProblem = false)
        {
            var problems = new List<Problem>();
            var customProblems = CustomProblemCheck();

            if (customProblems != null)
            {
                problems.AddRange(customProblems);
            }

            var itemSeq = 0;
            foreach (var part in Paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    if (IsNeedCheckProblem(item, onlyCheckActiveItemProblem))
                    {
                        itemSeq++;
                        if (item.MarkStandardList != null)
                        {
                            foreach (var itemMarkStandard in item.MarkStandardList)
                            {
                                if (itemMarkStandard.StandardType == MarkStandardType.OperationReplyState)
                                {
                                    var fileOperationMarkStandard = (FileOperationMarkStandard)itemMarkStandard.MarkStandardInterface;
                                    fileOperationMarkStandard.InitializeMarkTool(FileSynchronizer.WorkDirectory, SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.MarkTypeEnum.Student);
                                    var determineFileEntries = fileOperationMarkStandard.GetReplyStateDetermineFiles();
                                    foreach (var determineFileEntry in determineFileEntries)
                                    {
                                        if (determineFileEntry.FileEntryType == DetermineFileEntry.EntryType.DIRECTORY)
                                        {
                                            if (!Directory.Exists(Path.Combine(GetKsDirectory(), determineFileEntry.FullName)))
                                            {
                                                problems.Add(new Problem
                                                {
                                                    ItemId = item.Sid,
                                                    ItemSeq = itemSeq,
                                                    Type = ProblemType.FileNotExists,
                                                    Description = "文件夹 " + determineFileEntry.FullName + " 不存在"
                                                });
                                            }
                                        }
                                        else
                                        {
                                            if (!File.Exists(Path.Combine(GetKsDirectory(), determineFileEntry.FullName)))
                                            {
                                                problems.Add(new Problem
                                                {
                                                    ItemId = item.Sid,
                                                    ItemSeq = itemSeq,
                                                    Type = ProblemType.FileNotExists,
                                                    Description = "文件 " + determineFileEntry.FullName + " 不存在"
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Each running process name found here becomes a ProcessNotClose problem whose
            // ProcessName has .exe appended. The scoring flows stop for these problems alone.
            var checkProcesses = new string[] { "WINWORD", "WPS", "POWERPNT", "WPP", "EXCEL", "ET" };
            foreach (var checkProcess in checkProcesses)
            {
                if (ProcessHelper.ExitsProcess(checkProcess))
                {
                    problems.Add(new Problem()
                    {
                        Type = ProblemType.ProcessNotClose,
                        Description = "程序 " + checkProcess + " 没有关闭",
                        ProcessName = checkProcess + ".exe"
                    });
                }
            }
            return problems;
        }

        /// <summary>
        /// Hook for subclasses to add problems ahead of the built-in checks; null adds nothing.
        /// </summary>
        protected virtual List<Problem> CustomProblemCheck()
        {
            return null;
        }

        /// <summary>
        /// Runs the full-paper check and keeps only missing file and folder problems for the page.
        /// </summary>
        public string DetermineMissingFileList()
        {
            var problems = new List<Problem>();
            foreach (var problem in GetProblemsInner())
            {
                if (problem.Type == ProblemType.FileNotExists)
                {
                    problems.Add(problem);
                }
            }
            return JsonUtils.Serialize(problems);
        }

        public string DetermineProcessList()
        {
            var problems = new List<Problem>();
            foreach (var problem in GetProblemsInner())
            {
                if (problem.Type == ProblemType.ProcessNotClose)
                {
                    problems.Add(problem);
                }
            }
            return JsonUtils.Serialize(problems);
        }

        public List<Problem> DetermineProblemList()
        {
            return GetProblemsInner();
        }

        /// <summary>
        /// The default adds one alert at 300 seconds remaining; overrides run from the base
        /// constructor, as noted there.
        /// </summary>
        public virtual void InitRemainTimeAlert(List<RemainTimeAlert> alerts)
        {
            alerts.Add(new RemainTimeAlert
            {
                RemainDuration = (ulong)TimeSpan.FromMinutes(5).TotalSeconds
            });
        }

        /// <summary>
        /// Files copied by PaperUtil are registered with KsFileTracker, which gives IsAnswered the
        /// starting state it compares against later. The directory is then made readable and
        /// writable for everyone.
        /// </summary>
        public virtual void PreLoadQuestions(Paper paper, string dstDir)
        {
            var list = PaperUtil.PreLoadQuestions(paper, dstDir, GetOriginalResourceDirectory(),
                GetPaperResourceDirectory());
            KsFileTracker.AddTraceableFile(list.ToArray());
            FileUtils.SetFileReadAndWriteForEveryOne(GetKsDirectory());

        }

        /// <summary>
        /// Null parts, items and sub-items are skipped, so an incomplete paper does not stop the
        /// rebuild of the others.
        /// </summary>
        public virtual void ChangePaperResourceToLocal()
        {
            if (Paper == null)
            {
                return;
            }
            foreach (var part in Paper.Parts)
            {
                if (part == null)
                {
                    continue;
                }
                foreach (var item in part.Items)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    foreach (var subItem in item.SubItemList)
                    {
                        subItem?.RebuildItemContentWithLocalResource();
                    }
                }
            }
        }

        /// <summary>
        /// Errors while cleaning the candidate directory are swallowed so that the keyboard hooks
        /// are still removed afterwards.
        /// </summary>
        public virtual void OnDestroyInstance()
        {
            PaperTimer?.StopTimer();
            _activeParts.Clear();
            _formStacks.Clear();
            KsFileTracker?.Clear();
            try
            {
                CleanupKsDirectory();
            }
            catch (Exception) { }

            DestroyOsController();
        }

        /// <summary>
        /// Does nothing when no controller was ever created, because _winHookBase is set only in
        /// CreateOsController.
        /// </summary>
        public virtual void DestroyOsController()
        {
            _winHookBase?.UninstallKeyboardHook();
            _winHookBase?.UninstallSysMsgHook();

        }

        private readonly List<RemainTimeAlert> _remainTimeAlertList = new List<RemainTimeAlert>();

        /// <summary>
        /// The first alert not yet fired whose threshold is at or above the remaining seconds
        /// fires. It and every later alert in the sorted list are marked, so each tick shows one
        /// tip at most. With a single 300-second alert, the tick at 300 seconds or less shows it
        /// once.
        /// </summary>
        protected virtual void ProcessTimerUpdated()
        {
            var remainCount = GetRemainDurationSeconds();
            for (var i = 0; i < _remainTimeAlertList.Count; i++)
            {
                var alert = _remainTimeAlertList[i];
                if (!alert.Alert && remainCount <= alert.RemainDuration)
                {
                    for (var j = i; j < _remainTimeAlertList.Count; j++)
                    {
                        _remainTimeAlertList[j].Alert = true;
                    }
                    ActiveForm().Invoke(new Action(() => { ShowTimeTip(alert); }));
                    break;
                }
            }

            // Remaining seconds are unsigned, so this triggers only at exactly zero, and it
            // repeats on every update while the timer stays at zero.
            if (remainCount <= 0)
            {
                OnTimeInsufficient();
            }
        }

        protected virtual void OnTimeInsufficient()
        { }

        public virtual string GetActiveItem()
        {
            var item = ActiveItem;
            return item == null ? null : JsonUtils.Serialize(item);
        }

        /// <summary>
        /// An absent active item counts as fully marked, so callers treat "nothing selected" as
        /// done.
        /// </summary>
        public bool ActiveItemIsCompletelyMarked()
        {
            if (ActiveItem == null)
                return true;
            return ItemIsCompletelyMarked(ActiveItem.Sid);
        }

        /// <summary>
        /// A blank id counts as marked, while an id not found in the paper counts as not marked.
        /// Every sub-item must have a stored result.
        /// </summary>
        public bool ItemIsCompletelyMarked(string itemId)
        {
            if (string.IsNullOrWhiteSpace(itemId))
                return true;
            var item = FindItem(itemId);
            if (item == null)
                return false;
            foreach (var subItem in item.SubItemList)
            {
                if (!SubItemIsMarked(itemId, subItem.Sid))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Blank ids count as marked; otherwise a non-null stored result must exist for the exact
        /// item and sub-item pair.
        /// </summary>
        public bool SubItemIsMarked(string itemId, string subItemId)
        {
            if (string.IsNullOrWhiteSpace(itemId) || string.IsNullOrWhiteSpace(subItemId))
                return true;

            if (!ItemMarkRecord.ContainsKey(itemId))
            {
                return false;
            }

            var subItemMarkRecords = ItemMarkRecord[itemId];
            return subItemMarkRecords.ContainsKey(subItemId) && subItemMarkRecords[subItemId] != null;
        }

        public bool ActiveSubItemIsMarked()
        {
            return SubItemIsMarked(ActiveItem?.Sid, ActivatedSubItem?.Sid);

        }

        /// <summary>
        /// Same preference order as MarkItemInternal, so paths and scores refer to the same
        /// sub-item.
        /// </summary>
        public virtual SubItem GetActiveOrPrimarySubItem()
        {
            if (ActivatedSubItem != null)
                return ActivatedSubItem;
            return FindOutPrimarySubItem(ActiveItem);
        }

        public virtual string GetActivePart()
        {
            var part = ActivePart;
            return part == null ? null : JsonUtils.Serialize(part);
        }

        /// <summary>
        /// Writes the saved files of the three office sections into the candidate directory.
        /// FileMode.Create overwrites existing files, and a resource that fails to sync is logged
        /// and skipped.
        /// </summary>
        public virtual void RestoreQuestionResource(ExamRecoveryInfo recoveryInfo)
        {
            var ksDir = GetKsDirectory();
            var fileItems = new List<ExamRecoveryInfo.FileOpItem>[]
            {
                recoveryInfo.Word,
                recoveryInfo.Excel,
                recoveryInfo.PowerPoint
            };
            foreach (var fileItem in fileItems)
            {
                foreach (var opItem in fileItem)
                {
                    foreach (var resource in opItem.ResourceList)
                    {
                        try
                        {
                            using (var fs = new FileStream(Path.Combine(ksDir, resource.FileName), FileMode.Create, FileAccess.ReadWrite))
                            {
                                FileSynchronizer.Sync(resource.DataUrl, fs);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Warn("Failed to sync resource of url " + resource.DataUrl, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each stored answer is parsed from JSON and replayed through SetUserAction, which
        /// recomputes its answer state. Entries missing any of the four keys are ignored, and parse
        /// errors are logged per entry.
        /// </summary>
        public virtual void RestoreQuestionReplies(ExamRecoveryInfo recoveryInfo)
        {
            foreach (var choice in recoveryInfo.Choice)
            {
                if (!string.IsNullOrEmpty(choice.UserAnswer))
                {
                    try
                    {
                        // Sets the backing field directly, bypassing any override of
                        // IsChoiceQuestionsStarted, and only once at least one answer has already
                        // been restored.
                        if (_userAnswers.Count > 0)
                        {
                            _isChoiceQuestionsStarted = true;
                        }
                        var userAnswer = choice.UserAnswer.Deserialize<Dictionary<string, string>>();
                        if (userAnswer != null &&
                            userAnswer.ContainsKey("replyOptionSid") &&
                            userAnswer.ContainsKey("partId") &&
                            userAnswer.ContainsKey("itemId") &&
                            userAnswer.ContainsKey("subItemId"))
                        {
                            var replyOptionSid = userAnswer["replyOptionSid"];
                            var partSid = userAnswer["partId"];
                            var itemSid = userAnswer["itemId"];
                            var subItemSid = userAnswer["subItemId"];
                            SetUserAction(partSid, itemSid, subItemSid, replyOptionSid);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Warn("Restore choice question answer is failed", e);
                    }
                }
            }
        }

        /// <summary>
        /// A part of the right type with a null or empty item list does not count.
        /// </summary>
        public virtual bool HasPart(QuestionType partType)
        {
            foreach (var part in Paper.Parts)
            {
                if (PartType(part) == partType && part.Items != null && part.Items.Count > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A window already open under the same name is restored and brought to front instead of
        /// opening a second one. The new window is owned by the top form and can shrink to 340 by
        /// 240.
        /// </summary>
        public void OpenVideoAnalyzeWindow(string itemId)
        {
            if (string.IsNullOrWhiteSpace(itemId))
            {
                return;
            }
            RunOnUiThread(() =>
            {
                var forms = WebForm.FindByName("VideoAnalyzeWindow");
                if (forms != null && forms.Count > 0)
                {
                    var form = forms[0];
                    form.WindowState = FormWindowState.Normal;
                    form.Show();
                    form.Activate();
                    return;
                }
                var newForm = WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.VideoAnalyze(),
                    640, 480, new Dictionary<string, object>
                    {
                        {"itemId", itemId},
                        {"url", GetVideoAnalyzeUrl()},
                    }, "VideoAnalyzeWindow");
                newForm.MinimumSize = new Size(340, 240);
                newForm.Show(ActiveForm());
            });

        }

        /// <summary>
        /// Same reuse-or-create flow as the video window, using the text analysis page and URL.
        /// </summary>
        public void OpenTextAnalyzeWindow(string itemId)
        {
            if (string.IsNullOrWhiteSpace(itemId))
            {
                return;
            }
            RunOnUiThread(() =>
            {
                var forms = WebForm.FindByName("TextAnalyzeWindow");
                if (forms != null && forms.Count > 0)
                {
                    var form = forms[0];
                    form.WindowState = FormWindowState.Normal;
                    form.Show();
                    form.Activate();
                    return;
                }
                var newForm = WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.TextAnalyze(),
                    640, 480, new Dictionary<string, object>
                    {
                        {"itemId", itemId},
                        {"url", GetTextAnalyzeUrl()},
                    }, "TextAnalyzeWindow");
                newForm.MinimumSize = new Size(340, 240);
                newForm.Show(ActiveForm());
            });
        }

        public virtual void LockScreen()
        {
            OsController?.LockScreen();
        }

        public virtual void UnlockScreen()
        {
            OsController?.UnlockScreen();
        }

        /// <summary>
        /// Each locking executable is killed by file name. A failure on one process is logged and
        /// the rest are still tried, and a failure in the lookup is logged without throwing.
        /// </summary>
        public void CloseLockedProcess()
        {
            try
            {
                var processes = FileLockDetectUtils.GetExecutableByLockingFile(GetKsDirectory());
                foreach (var process in processes)
                {
                    var processName = Path.GetFileName(process);
                    try
                    {
                        ProcessHelper.KillProcess(processName);
                    }
                    catch (Exception e)
                    {
                        Log.Warn("Can't close process" + processName + " of ", e);
                    }
                }


            }
            catch (Exception e)
            {
                Log.Warn("Can't Close locked process of ks directory", e);
            }
        }

        /// <summary>
        /// Order matters: permissions are granted and locking processes are killed before
        /// recent-file lists and tool paths are reset. Each desktop tool is pointed at the
        /// candidate directory for documents and resources. A failing tool is reported and logged
        /// while the others continue.
        /// </summary>
        public void InitEnvironment()
        {
            FileUtils.SetFileReadAndWriteForEveryOne(GetKsDirectory());
            CloseLockedProcess();

            LocalComputer.ResetRecentFiles(new List<string> { GetKsDirectory() });

            var cStudentTestTools = new List<CBTTestToolBase>
                {
                    new CBTTestTool_MSOfficeExcel2010(),
                    new CBTTestTool_MSOfficeWord2010(),
                    new CBTTestTool_MSOfficePowerPoint2010()
                };

            foreach (var cBaseTool in cStudentTestTools)
            {
                try
                {
                    var p = new CBTTestToolParameter();
                    p.SetSingleDocPath(GetKsDirectory());
                    p.SetSingleResPath(GetKsDirectory());

                    cBaseTool.InitExamEnvironment();
                    cBaseTool.ResetRecentFiles(p);
                    cBaseTool.UpdateDocPath(p);
                    cBaseTool.UpdateResPath(p);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"工具初始化：{ex}", "错误信息");
                    Log.Error("工具初始化", ex);
                }
            }

            // 清理浏览器内存等环境参数
            CloseBrowsers();
        }

        /// <summary>
        /// Kills every process named in the killProcessList field of the user auth JSON. A missing
        /// field or a parse error is logged and does not stop environment setup.
        /// </summary>
        protected virtual void CloseBrowsers()
        {
            if (!ClosingBrowser)
            {
                return;
            }
            try
            {
                ProcessHelper.KillProcesses(JObject.Parse(UserMgr.Instance.GetUserAuthInfo())["killProcessList"]
                        .ToString()
                        .Deserialize<List<string>>()
                , true);
            }
            catch (Exception e)
            {
                Log.Warn(e);
            }
        }
    }
}
