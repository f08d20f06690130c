/*
 * Runs an exercise whose entry page is chosen by the "type" field of the launch JSON. LoadPaper
 * and StartSession call JavaScript functions in the active form: LoadPaper keeps the returned
 * paper response, and StartSession later reads it to resume a previous session instead of starting
 * a new one, so LoadPaper must run first. The question type parsed in CreateEnterPage is kept in
 * _questionType. It then decides the default question type, how resources are preloaded, which app
 * bar buttons appear and whether problems are checked at all.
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
using WELSAVIO.Business.Entity;
using WELSAVIO.Business.Engine;
using Newtonsoft.Json.Linq;

namespace WELSAVIO.Business.Exercises
{
    public class HighSpeedEngine : AbstractExerciseEngine
    {
        /// <summary>
        /// Once created, the engine is reused for every later Instance call, whatever launcher is
        /// passed. Only DestroyInstance clearing this field lets the next call build a new engine.
        /// </summary>
        private static HighSpeedEngine _instance;

        public static HighSpeedEngine Instance(WebForm launcher)
        {
            if (_instance == null)
            {
                return _instance = new HighSpeedEngine(launcher);
            }

            return _instance;
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        /// <summary>
        /// Stays Unknown until CreateEnterPage parses a matching "type". Several overrides fall
        /// back to base behaviour or to the submit-style buttons while it is Unknown.
        /// </summary>
        private QuestionType _questionType = QuestionType.Unknown;

        public HighSpeedEngine(WebForm launcher) : base(launcher)
        {
        }

        protected override WebForm CreateEnterPage(string args)
        {
            var jObject = JObject.Parse(args);
            string page = null;
            // The parse ignores case, so "excel" selects Excel and the Excel exercise page. If the
            // text does not parse, or parses to Unknown, page stays null and is still passed to
            // the form factory below.
            if (Enum.TryParse(jObject.GetValue("type").Value<string>(), true, out _questionType))
            {
                switch (_questionType)
                {
                    case QuestionType.Unknown:
                        break;
                    case QuestionType.Choice:
                        page = Pages.Instance.ExercisesChoiceQuestion();
                        break;
                    case QuestionType.WindowsBasic:
                        page = Pages.Instance.ExercisesWindowsBasic();
                        break;
                    case QuestionType.InternetBasic:
                        page = Pages.Instance.ExercisesInternetBasic();
                        break;
                    case QuestionType.Word:
                        page = Pages.Instance.ExercisesWordProcess();
                        break;
                    case QuestionType.Excel:
                        page = Pages.Instance.ExercisesExcel();
                        break;
                    case QuestionType.PowerPoint:
                        page = Pages.Instance.ExercisesPPT();
                        break;
                    default:
                        // Enum.TryParse also accepts numeric strings, so a "type" such as "99"
                        // parses to a value with no case here and lands in this throw.
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The whole launch JSON is handed to the page as a dictionary of parameters.
            return WebForm.CreateLocalFileBaseApplicationPath(null, page, -1, -1,
                JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        protected override QuestionType EnterDefaultQuestionType()
        {
            return _questionType;
        }

        /// <summary>
        /// Set to true here and only read in StartSession, where it allows a previous session id to
        /// be reused.
        /// </summary>
        private bool Recovery = true;

        /// <summary>
        /// An Unknown type uses the base preload. Any known type preloads through PaperUtil with a
        /// callback that returns false for every resource.
        /// </summary>
        public override void PreLoadQuestions(Paper paper, string dstDir)
        {
            if (_questionType == QuestionType.Unknown)
            {
                base.PreLoadQuestions(paper, dstDir);
                return;
            }
            
            PaperUtil.PreLoadQuestions(paper, dstDir, GetOriginalResourceDirectory(),
                GetPaperResourceDirectory(), (p, item, subItem, res) => { return false; }
            );
        }

        /// <summary>
        /// The active page's script does the save. ThrowIfFailure turns a failed script response
        /// into an exception, so a failed save stops the caller.
        /// </summary>
        public override void SaveActivePartRecord()
        {
            ActiveForm().ExecuteJavascript("saveExercisePartRecord()").ToResponse<object>().ThrowIfFailure();
        }

        protected override void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("finishExercise()").ToResponse<object>().ThrowIfFailure();
        }

        private ControlableResponse _controlableResponse;

        /// <summary>
        /// The response is kept because StartSession reads its PreSessionId afterwards.
        /// </summary>
        protected override Paper LoadPaper(string paperId)
        {
            var response =
                ControlableResponse.WrapFromJsCall(
                    ActiveForm().ExecuteJavascript($"getHighSpeedPaperDetails({paperId})"));
            response.ThrowIfFailure();
            _controlableResponse = response;
            return response.Data;
        }

        /// <summary>
        /// Resumes when the paper details carried a non-empty previous session id. Otherwise the
        /// script starts a new exercise, and its "userPaperRecordId" entry becomes the session id;
        /// a failed start throws with the script's message.
        /// </summary>
        protected override string StartSession(string paperId)
        {
            if (Recovery && !string.IsNullOrEmpty(_controlableResponse.PreSessionId))
            {
                return _controlableResponse.PreSessionId;
            }

            var response =
                ActiveForm().ExecuteJavascript($"startExercise({paperId})")
                    .ToResponse<Dictionary<string, string>>();
            if (response.IsSuccess)
            {
                return response.Data["userPaperRecordId"];
            }

            throw new Exception(response.Message);
        }

        /// <summary>
        /// Unknown type: progress and submit buttons. Any known type: expand, answer panel and
        /// re-question buttons. The list is returned as serialized JSON.
        /// </summary>
        public override string GetAppBarButtons()
        {
            if (_questionType == QuestionType.Unknown)
            {
                return new List<string>()
                {
                    AppBarButtonEnum.ReplyProgress.ToString(),
                    AppBarButtonEnum.SubmitPaper.ToString(),
                }.Serialize();
            }

            return new List<string>()
            {
                AppBarButtonEnum.ExpandOrShrink.ToString(),
                AppBarButtonEnum.ShowOrHidAnswerPanel.ToString(),
                AppBarButtonEnum.ReQuestion.ToString(),
            }.Serialize();
        }

        /// <summary>
        /// With an Unknown type no problems are reported. Otherwise the base check always runs with
        /// false, whatever flag the caller passed.
        /// </summary>
        public override List<Problem> GetProblemsInner(bool onlyCheckActiveItemProblem = false)
        {
            if (_questionType == QuestionType.Unknown)
            {
                return new List<Problem>();
            }

            return base.GetProblemsInner(false);
        }

        /// <summary>
        /// Both analysis URLs are host environment properties looked up by key.
        /// </summary>
        public override string GetTextAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("highSpeedTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("highSpeedVideoAnalyze");
        }
    }
}
