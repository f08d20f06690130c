/*
 * Drives an exam-point session from one arguments JSON whose chapter list, question type and item
 * id decide which page opens, which item is active and which files reach the candidate directory.
 * Start keeps the arguments, LoadPapers keeps the chapter list and CreateEnterPage sets the
 * question type. LoadPaper fetches the paper through page JavaScript and keeps the response, so
 * StartSession can reuse its session id, and OnPaperInitialized selects the item. With an Unknown
 * type most overrides defer to the base engine; otherwise moving by sequence, next or previous
 * clears the candidate directory and reloads only the active item's data files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.Infrastructure.Configuration;
using SYNETOR.Infrastructure.FileManager;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.DataContract;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WELSAVIO.Base;
using WELSAVIO.Base.Form;
using SYNETOR.QB.FileOperationItem.Mark.Interface;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business.Database.Entity;
using WELSAVIO.Business.Entity;
using WELSAVIO.Business.Engine;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;
using Paper = SYNETOR.QB.DomainModel.Entity.Paper;

namespace WELSAVIO.Business.ExamPoint
{
    public class ExamPointEngine : AbstractExerciseEngine
    {
        private static  ExamPointEngine _instance;
        public static ExamPointEngine Instance(WebForm launcher)
        {
            // A new engine replaces the cached one when none exists or the cached one has lost its
            // launcher; otherwise the launcher argument is ignored.
            if (_instance?.Launcher == null)
            {
                return _instance = new ExamPointEngine(launcher);
            }
            return _instance;
        }

        /// <summary>
        /// Starts as Unknown and is overwritten by CreateEnterPage from the type in the arguments.
        /// Unknown sends most of the overrides below to the base engine.
        /// </summary>
        private QuestionType _questionType = QuestionType.Unknown;

        /// <summary>
        /// Chapters from the arguments, each with chapterId, chapterName and a paperArray.
        /// GetActiveItem searches them for the active item's chapter and section names.
        /// </summary>
        private List<JObject> _chapterList;

        private string Args { get; set; }

        /// <summary>
        /// Kept from LoadPaper. StartSession reads PreSessionId from it, so it fails with a null
        /// reference if LoadPaper has not run first.
        /// </summary>
        private ControlableResponse _controlableResponse;

        public ExamPointEngine(WebForm launcher) : base(launcher)
        {
        }

        /// <summary>
        /// Initialized to true, so a session id delivered with the paper is reused instead of a new
        /// session being started.
        /// </summary>
        private bool Recovery = true;

        public override void PreLoadQuestions(Paper paper, string dstDir)
        {
            if (_questionType == QuestionType.Unknown)
            {
                base.PreLoadQuestions(paper, dstDir);
                return;
            }
            // Only the item named by itemId in the start arguments is loaded. The first filter
            // also requires a PaperDataFile resource, while the second matches the item alone.
            var itemId = JObject.Parse(Args)["itemId"].Value<string>();
            var list = PaperUtil.PreLoadQuestions(paper, dstDir, GetOriginalResourceDirectory(), GetPaperResourceDirectory(), (p, item, subItem, res) =>
            {
                if (itemId == item.Sid && res.ResourceType == ResourceType.PaperDataFile)
                {
                    return true;
                }

                return false;
            }, (p, item, subItem, res) =>
            {
                if (itemId == item.Sid)
                {
                    return true;
                }

                return false;
            });
            // The returned paths become the change-tracking baseline for the candidate directory.
            KsFileTracker.AddTraceableFile(list.ToArray());
        }

        public override string ToItem(int seq)
        {
            var item =  base.ToItem(seq);
            // For a specific question type, each move clears the candidate directory and refills
            // it with the new active item's data files; NextItem and PrevItem do the same.
            if (_questionType != QuestionType.Unknown)
            {
                CleanupKsDirectory();
                PreLoadActiveItemResources();
            }
            return item;
        }

        public override string NextItem()
        {
            var item = base.NextItem();
            if (_questionType != QuestionType.Unknown)
            {
                CleanupKsDirectory();
                PreLoadActiveItemResources();
            }
            return item;
        }
        
        
        /// <summary>
        /// Gathers PaperDataFile resources from the active item and its non-null sub-items and
        /// syncs each mark standard's resource. It then copies the gathered files into the
        /// candidate directory without validation and tracks the copies. Does nothing when no item
        /// is active.
        /// </summary>
        private void PreLoadActiveItemResources()
        {
            if (ActiveItem == null)
            {
                return;
            }

            var resources = new List<Resource>();
            void FilterResource(IEnumerable<Resource> resourceList)
            {
                if (resourceList == null)
                {
                    return;
                }
                resources.AddRange(resourceList.Where(resource => resource.ResourceType == ResourceType.PaperDataFile));
            }
            FilterResource(ActiveItem.ResourceList);
            foreach (var subItem in ActiveItem.SubItemList)
            {
                if (subItem == null)
                {
                    continue;
                }
                FilterResource(subItem.Resource);
            }
            
            foreach (var standard in ActiveItem.MarkStandardList)
            {
                PaperUtil.SyncResource(standard.Resource);
            }
            var copiedFolder = PaperUtil.CopyResource2KsDirectory(resources, GetKsDirectory(), MaterialExtractOption.NoValidation);
            KsFileTracker.AddTraceableFile(copiedFolder.ToArray());
        }

        public override string PrevItem()
        {
            var item = base.PrevItem();
            if (_questionType != QuestionType.Unknown)
            {
                CleanupKsDirectory();
                PreLoadActiveItemResources();
            }
            return item;
        }

        public override void Redo(string itemId)
        {
            if (_questionType == QuestionType.Unknown)
            {
                base.Redo(itemId);
                return;
            }
            // For a specific type, Redo reinitializes the candidate directory, discards recorded
            // user actions and copies the active item's files back in.
            InitializeKsDirectory();
            ClearUserActions();
            PreLoadActiveItemResources();
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        public override void Start(string args)
        {
            // Stored before base.Start runs, so Args is already set for any override reached from
            // there.
            Args = args;
            base.Start(args);
        }

        /// <summary>
        /// Makes the item named in the start arguments active, then rebuilds the candidate
        /// directory around it.
        /// </summary>
        private void InitActiveItem()
        {
            var itemIdObj = JObject.Parse(Args)["itemId"];
            var itemId = itemIdObj.Value<string>();
            ActiveItem = FindItem(itemId);
            CleanupKsDirectory();
            PreLoadActiveItemResources();
        }

        protected override List<PaperHolder> LoadPapers(string args)
        {
            var jObject = JObject.Parse(args);
            // Expects chapterList.array in the arguments, and the returned paper list is always
            // empty.
            var chapterList = jObject.GetValue("chapterList").ToObject<JObject>().GetValue("array")
                .ToObject<List<JObject>>();
            _chapterList = chapterList;
            return new List<PaperHolder>();
        }

        protected override WebForm CreateEnterPage(string args)
        {
            var json = JObject.Parse(args);
            string page = null;

            // Type parsing ignores case. If it fails, TryParse overwrites _questionType with the
            // enum's zero value and page stays null, as it also does for Unknown.
            if (Enum.TryParse(json.GetValue("type").Value<string>(), true, out _questionType))
            {
                switch (_questionType)
                {
                    case QuestionType.Unknown:
                        break;
                    case QuestionType.WindowsBasic:
                        page = Pages.Instance.ExamWindowsBasic();
                        break;
                    case QuestionType.InternetBasic:
                        page = Pages.Instance.ExamInternetBasic();
                        break;
                    case QuestionType.Choice:
                        // Choice is the only case that sets ActiveItem here, taken from itemId in
                        // the arguments.
                        ActiveItem = FindItem(json.GetValue("itemId").Value<string>());
                        page = Pages.Instance.ExamPointChoiceQuestion();
                        break;
                    case QuestionType.Word:
                        page = Pages.Instance.ExamPointWordProcess();
                        break;
                    case QuestionType.Excel:
                        page = Pages.Instance.ExamPointExcel();
                        break;
                    case QuestionType.PowerPoint:
                        page = Pages.Instance.ExamPointPPT();
                        break;
                    // Any parsed value not listed above throws.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // The full arguments also go to the page as a dictionary.
            return WebForm.CreateLocalFileBaseApplicationPath(null, page, -1, -1, JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        protected override QuestionType EnterDefaultQuestionType()
        {
            return _questionType;
        }

        public override void SaveActivePartRecord()
        { 
            // Runs the page's save function and throws if the JavaScript response reports failure.
            ActiveForm().ExecuteJavascript("saveSpecialActivePartRecord()").ToResponse<object>().ThrowIfFailure();
        }

        protected override void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("finishSpecial()").ToResponse<object>().ThrowIfFailure();
        }

        protected override SYNETOR.QB.DomainModel.Entity.Paper LoadPaper(string paperId)
        {
            // Fetches the paper through page JavaScript, with ControlableResponse unwrapping the
            // layered response. A failure throws before the response is kept.
            var response = ControlableResponse.WrapFromJsCall(ActiveForm().ExecuteJavascript($"getExamPointPaperDetails({paperId})"));
            response.ThrowIfFailure();
            _controlableResponse = response;
            return response.Data;
        }

        public override List<Problem> GetProblemsInner(bool onlyCheckActiveItemProblem = false)
        {
            // With no specific question type, no problems are reported.
            if (_questionType == QuestionType.Unknown)
            {
                return new List<Problem>();
            }
            return base.GetProblemsInner(onlyCheckActiveItemProblem);
        }

        public override void OnPaperInitialized()
        {
            InitActiveItem();
        }

        protected override string StartSession(string paperId)
        {
            // Example: a paper response that carries userPaperId "abc" makes this return "abc"
            // without calling startSpecial. An empty or whitespace id starts a new session and
            // returns its userPaperRecordId.
            if (Recovery && !string.IsNullOrWhiteSpace(_controlableResponse.PreSessionId))
            {
                return _controlableResponse.PreSessionId;
            }
            
            var response = ActiveForm().ExecuteJavascript($"startSpecial({paperId})").ToResponse<Dictionary<string, string>>();
            response.ThrowIfFailure();
            return response.Data["userPaperRecordId"];
        }

        public override string GetActiveItem()
        {
            // ActiveItem must be set; both the item and its Sid go into the result.
            var retDic = new Dictionary<string, object>
            {
                {"item", ActiveItem},
                {"Sid", ActiveItem.Sid}
            };
            double totalScore = 0;
            // Real-time-data standards get their mark tool initialized with null and the default
            // mark type. Every standard adds its full score: for example, 2 and 3.5 give 5.5 for
            // both totalScore and FullPoints.
            foreach (var standard in ActiveItem.MarkStandardList)
            {
                if (standard.StandardType == MarkStandardType.MarkRealTimeData)
                {
                    var markStandard = (FileOperationMarkStandard)standard.MarkStandardInterface;
                    markStandard.InitializeMarkTool(null, MarkTypeEnum.Default);
                }
                totalScore += standard.GetFullScore();
            }
            retDic["totalScore"] = totalScore;
            retDic["FullPoints"] = totalScore;
            // Searches every chapter for the current paper id and the active item's sid. The break
            // leaves only the items loop, so a later match in another part or chapter overwrites
            // chapterName and sectionName.
            foreach (JObject chapter in _chapterList)
            {
                var chapterId = chapter.GetValue("chapterId").ToObject<string>();
                var chapterName = chapter.GetValue("chapterName").ToObject<string>();
                // 获得该章节的试卷
                var paperList = chapter.GetValue("paperArray").ToObject<List<JObject>>();
                foreach (var paper in paperList)
                {
                    if (paper.GetValue("paperId").ToString() != GetPaperId())
                    {
                        continue;
                    }
                    var sectionName = paper.GetValue("sectionName").ToString();
                    var paperData = paper.GetValue("paperData").ToObject<JObject>();
                    // 该试卷的部分
                    var partList = paperData.GetValue("parts").ToObject<List<JObject>>();
                    foreach (var part in partList)
                    {
                        var itemList = part.GetValue("items").ToObject<List<JObject>>();
                        foreach (var item in itemList)
                        {
                            if (item.GetValue("sid").ToString() != ActiveItem.Sid)
                            {
                                continue;
                            }

                            retDic["chapterName"] = chapterName;
                            retDic["sectionName"] = sectionName;
                            break;
                        }
                    }
                }
            }
            return JsonUtils.Serialize(retDic);
        }

        public override string GetAppBarButtons()
        {
            // An Unknown type shows the progress and submit buttons; a specific type shows the
            // expand, answer-panel and re-question buttons instead.
            if (_questionType == QuestionType.Unknown)
            {
                return JsonUtils.Serialize(new List<string>
                {
                    AppBarButtonEnum.ReplyProgress.ToString(), 
                    AppBarButtonEnum.SubmitPaper.ToString(), 
                });
            }

            return JsonUtils.Serialize(new List<string>
            {
                AppBarButtonEnum.ExpandOrShrink.ToString(), 
                AppBarButtonEnum.ShowOrHidAnswerPanel.ToString(), 
                AppBarButtonEnum.ReQuestion.ToString(), 
            });
        }

        public override string GetTextAnalyzeUrl()
        {
            // Both analysis URLs are read from host environment properties keyed for exam points.
            return HostEnvironment.Instance.GetProperty("examPointTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("examPointVideoAnalyze");
        }
    }
}
