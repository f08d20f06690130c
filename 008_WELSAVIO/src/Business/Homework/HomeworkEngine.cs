/*
 * Runs a homework assignment. StartInBackground reads the task id, view-score flag,
 * full-screen-lock flag and student name from the launch JSON before starting the base engine.
 * LoadPaper fetches the paper by paper id and task id through JavaScript and keeps the response.
 * StartSession and OnPaperInitialized use that response to resume a previous session and restore
 * its resources and replies. Marking prefers local mark records and marks items that have none.
 * The problem check reports dispensed-standard items that are not fully marked. The lock flag
 * decides whether the screen is locked on enter and unlocked on exit.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.EventArgs;
using SYNETOR.QB.EventArgs.Call;
using WELSAVIO.Base;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business.Engine;
using WELSAVIO.Business.Entity;
using Newtonsoft.Json.Linq;
using Console = System.Console;

namespace WELSAVIO.Business.Homework
{
    public class HomeworkEngine : AbstractExerciseEngine
    {
        private static HomeworkEngine _instance;

        /// <summary>
        /// A new engine is made when none exists or the current one has lost its Launcher.
        /// Otherwise the existing engine is returned and the argument is ignored.
        /// </summary>
        public static HomeworkEngine Instance(WebForm launcher)
        {
            if (_instance?.Launcher == null)
            {
                return _instance = new HomeworkEngine(launcher);
            }

            return _instance;
        }

        public HomeworkEngine(WebForm launcher) : base(launcher)
        {
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        protected override WebForm CreateEnterPage(string args)
        {
            return WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.HomeworkMain(), -1, -1,
                JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        /// <summary>
        /// Required: StartInBackground reads it with ToString on the "tastId" entry, and it is put
        /// into the getHomeworkPaperDetails and startHomework calls as written.
        /// </summary>
        private string TastId { get; set; }

        /// <summary>
        /// The flags are true only when the argument's text is exactly "1". JSON 1 or "1" gives
        /// true, while true ("True") or a missing key (empty text) gives false.
        /// </summary>
        public bool IsViewScore { get; private set; }

        public bool IsFullScreenLock { get; private set; }

        public string StudentName { get; private set; }

        protected override bool IsViewScoreDetailUI()
        {
            return IsViewScore;
        }

        /// <summary>
        /// Locking happens after the base enter, and unlocking after the base exit. Both read the
        /// same flag set in StartInBackground, so a locked screen is unlocked again.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();
            if (IsFullScreenLock)
            {
                LockScreen();
            }
        }

        public override void OnExit()
        {
            base.OnExit();
            if (IsFullScreenLock)
            {
                UnlockScreen();
            }
        }

        public override void SaveActivePartRecord()
        {
            ActiveForm().ExecuteJavascript("saveHomeworkActivePartRecord()").ToResponse<object>().ThrowIfFailure();
        }

        protected override void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("finishHomework()").ToResponse<object>().ThrowIfFailure();
        }

        /// <summary>
        /// The arguments must be read before base.StartInBackground, because the loading that
        /// follows uses TastId.
        /// </summary>
        public override Paper StartInBackground(LoadingForm form, string args)
        {
            var obj = JObject.Parse(args);
            TastId = obj["tastId"].ToString();
            IsViewScore = $"{obj["isViewScore"]}" == "1";
            IsFullScreenLock = $"{obj["isFullScreenLock"]}" == "1";
            StudentName = $"{obj["studentName"]}";
            return base.StartInBackground(form, args);
        }

        public override string GetKsName()
        {
            return StudentName;
        }

        private ControlableResponse _controlableResponse;

        protected override Paper LoadPaper(string paperId)
        {
            var response =
                ControlableResponse.WrapFromJsCall(
                    ActiveForm().ExecuteJavascript($"getHomeworkPaperDetails({paperId},{TastId})"));
            response.ThrowIfFailure();
            _controlableResponse = response;
            return response.Data;
        }

        /// <summary>
        /// Every file returned by the preload is registered with KsFileTracker. The callback
        /// returns false for every resource.
        /// </summary>
        public override void PreLoadQuestions(Paper paper, string dstDir)
        {
            var files = PaperUtil.PreLoadQuestions(paper, dstDir, GetOriginalResourceDirectory(),
                GetPaperResourceDirectory(), (p, item, subItem, resource) => { return false; }
            );
            KsFileTracker.AddTraceableFile(files.ToArray());
        }

        /// <summary>
        /// Redo first resets the directory, clears user actions and resets the choice-started flag.
        /// It then copies picture resources again only for items whose Sid equals itemId, for the
        /// item itself and each of its sub-items, and registers every copy. If no item matches,
        /// only the reset happens.
        /// </summary>
        public override void Redo(string itemId)
        {
            InitializeKsDirectory();
            ClearUserActions();
            IsChoiceQuestionsStarted = false;
            foreach (var part in Paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    if (item.Sid != itemId)
                    {
                        continue;
                    }
                    
                    {
                        var copyResource2KsDirectory =
                            PaperUtil.CopyResource2KsDirectory(item.FilteredResources(ResourceType.Picture),
                                GetKsDirectory(),
                                MaterialExtractOption.Original);
                        KsFileTracker.AddTraceableFile(copyResource2KsDirectory.ToArray());
                    }

                    foreach (var subItem in item.SubItemList)
                    {
                        var copyResource2KsDirectory =
                            PaperUtil.CopyResource2KsDirectory(
                                subItem.FilteredResources(ResourceType.Picture),
                                GetKsDirectory(),
                                MaterialExtractOption.Original);
                        KsFileTracker.AddTraceableFile(copyResource2KsDirectory.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Restores only when the paper came with a previous session id. The last scoring record is
        /// fetched for the paper's Sid, and resources are restored before replies. A failed fetch
        /// is ignored and the paper starts without restored state.
        /// </summary>
        public override void OnPaperInitialized()
        {
            var response = _controlableResponse;
            if (!string.IsNullOrEmpty(response.PreSessionId))
            {
                var examRecoveryInfoResponse =
                    $"getPaperLastScoringRecord({response.Data.Sid})".ExecuteJavascript(ActiveForm())
                        .ToResponse<ExamRecoveryInfo>();
                if (examRecoveryInfoResponse.IsSuccess)
                {
                    var examRecoveryInfo = examRecoveryInfoResponse.Data;
                    RestoreQuestionResource(examRecoveryInfo);
                    RestoreQuestionReplies(examRecoveryInfo);
                }
            }
        }

        /// <summary>
        /// A previous session id that is non-blank is reused. Otherwise startHomework creates a
        /// record, ThrowIfFailure throws on failure, and "userPaperRecordId" becomes the session
        /// id.
        /// </summary>
        protected override string StartSession(string paperId)
        {
            if (!string.IsNullOrWhiteSpace(_controlableResponse.PreSessionId))
            {
                return _controlableResponse.PreSessionId;
            }

            return $"startHomework({paperId},{TastId})".ExecuteJavascript(ActiveForm())
                .ToResponse<Dictionary<string, string>>()
                .ThrowIfFailure()
                .Data["userPaperRecordId"];
        }

        public override string GetTextAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("homeworkTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("homeworkVideoAnalyze");
        }

        public override bool IsShowImmediatelyMarkResultUIBottomBar()
        {
            return false;
        }

        /// <summary>
        /// Example: in the choice reply UI the list is expand, answer panel, submit choice and
        /// reply progress. Elsewhere it is expand, answer panel and submit homework.
        /// </summary>
        public override string GetAppBarButtons()
        {
            var buttons = new List<string>()
            {
                AppBarButtonEnum.ExpandOrShrink.ToString(),
                AppBarButtonEnum.ShowOrHidAnswerPanel.ToString()
            };
            if (IsInChoiceReplyUI)
            {
                buttons.Add(AppBarButtonEnum.SubmitChoice.ToString());
                buttons.Add(AppBarButtonEnum.ReplyProgress.ToString());
            }
            else
            {
                buttons.Add(AppBarButtonEnum.SubmitHomework.ToString());
            }

            return buttons.Serialize();
        }

        /// <summary>
        /// itemSeq counts every item in paper order, including skipped ones, so the number matches
        /// the item's place in the paper. For example, an unmarked dispensed item that is the third
        /// item overall is reported as item 3. Only items whose mark standard is Dispensed are
        /// checked.
        /// </summary>
        protected override List<Problem> CustomProblemCheck()
        {
            int itemSeq = 0;
            var problems = new List<Problem>();
            foreach (var paperPart in Paper.Parts)
            {
                foreach (var item in paperPart.Items)
                {
                    itemSeq++;
                    var standard = FindOutMarkStandard(item, FindOutPrimarySubItem(item));
                    if (standard.StandardType != MarkStandardType.Dispensed)
                    {
                        continue;
                    }

                    if (!ItemIsCompletelyMarked(item.Sid))
                    {
                        problems.Add(new Problem()
                        {
                            ItemId = item.Sid,
                            ItemSeq = itemSeq,
                            Type = ProblemType.ItemNotMark,
                            Description = $"第 {itemSeq} 题未评分"
                        });
                    }
                }
            }

            return problems;
        }

        protected override bool IsCheckItemNotMarkProblem()
        {
            return true;
        }

        /// <summary>
        /// Returns null at the first missing level: no record for the item, no primary sub-item, or
        /// no record for that sub-item.
        /// </summary>
        private MarkResult GetMarkResultInLocalRecord(Item item)
        {
            if (!ItemMarkRecord.ContainsKey(item.Sid))
            {
                return null;
            }

            var primarySubItem = FindOutPrimarySubItem(item);
            if (primarySubItem == null)
            {
                return null;
            }

            if (!ItemMarkRecord[item.Sid].ContainsKey(primarySubItem.Sid))
            {
                return null;
            }

            return ItemMarkRecord[item.Sid][primarySubItem.Sid];
        }

        /// <summary>
        /// Null parts are skipped. For an item with no local result, the currently activated
        /// sub-item is used if there is one, and otherwise the item's primary sub-item. Items that
        /// still give no result are left out, and the serialized list is stored in
        /// LastPaperMarkRecord as well as returned.
        /// </summary>
        public override string MarkPaper()
        {
            var resultList = new List<MarkResult>();
            foreach (var paperPart in Paper.Parts)
            {
                if (paperPart == null)
                {
                    continue;
                }

                foreach (var item in paperPart.Items)
                {
                    var markResult = GetMarkResultInLocalRecord(item);
                    if (markResult == null)
                    {
                        //本地无评分记录，主动评分
                        markResult = MarkItemInternal(paperPart, item,ActivatedSubItem ?? FindOutPrimarySubItem(item),false, false);
                    }
                    
                    if (markResult != null)
                    {
                        resultList.Add(markResult);
                    }
                }
            }

            LastPaperMarkRecord = resultList.Serialize();
            return LastPaperMarkRecord;
        }

        public override bool IsCheckAllQuestionHasReplied()
        {
            return false;
        }

        public override bool ShowSaveServer()
        {
            return false;
        }

        public override string GetScoringOverviewPage()
        {
            return Pages.Instance.HomeworkScoringSum();
        }
    }
}
