/*
 * Shows a paper that comes inside the launch JSON instead of being fetched: StartInBackground
 * keeps the parsed arguments, and LoadPaper reads the "paper" entry from them. The session id is
 * made from the paper id, and saving, finishing and paper initialisation do nothing. CreateAppBar
 * returns no app bar. The "moduleId" argument picks which host properties give the text and video
 * analysis URLs, and only two module ids are accepted.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.EventArgs;
using WELSAVIO.Base;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business.Engine;
using WELSAVIO.Business.Entity;
using Newtonsoft.Json.Linq;

namespace WELSAVIO.Business.Explanation
{
    public class ExplanationEngine : AbstractExerciseEngine
    {
        /// <summary>
        /// Compared with the string form of the "moduleId" argument, so either JSON 4 or "4"
        /// matches ModuleTypeExam.
        /// </summary>
        public const string ModuleTypeExam = "4";
        public const string ModuleTypeHomework = "8";
        private static ExplanationEngine _instance;

        /// <summary>
        /// Set in StartInBackground before the base start runs. LoadPaper and both analysis URL
        /// getters read it, so they depend on that call having happened.
        /// </summary>
        private JObject Args { get; set; }

        /// <summary>
        /// An existing engine is reused only while it still has a Launcher. A null instance or a
        /// null Launcher makes a new engine for the given launcher.
        /// </summary>
        public static ExplanationEngine Instance(WebForm launcher)
        {
            if (_instance?.Launcher == null)
            {
                return _instance = new ExplanationEngine(launcher);
            }

            return _instance;
        }

        public ExplanationEngine(WebForm launcher) : base(launcher)
        {
        }

        public override Paper StartInBackground(LoadingForm form, string args)
        {
            Args = JObject.Parse(args);
            return base.StartInBackground(form, args);
        }

        protected override WebForm CreateEnterPage(string args)
        {
            return WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.ExplanationMain(), -1, -1,
                JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        public override FormAppBar CreateAppBar()
        {
            return null;
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        /// <summary>
        /// A missing "paper" key throws an exception whose message says the paper does not exist.
        /// The paperId argument is not used.
        /// </summary>
        protected override Paper LoadPaper(string paperId)
        {
            if (!Args.ContainsKey("paper"))
            {
                throw new Exception("试卷不存在");
            }

            return Args["paper"].ToObject<Paper>();
        }

        public override void OnPaperInitialized()
        {
        }

        protected override string StartSession(string paperId)
        {
            return "Explanation://" + paperId;
        }

        public override void SaveActivePartRecord()
        {
        }

        protected override void FinishPaperRecord()
        {
        }

        /// <summary>
        /// Returns an empty list, so no other papers are offered.
        /// </summary>
        protected override List<PaperHolder> LoadPapers(string args)
        {
            return new List<PaperHolder>();
        }

        /// <summary>
        /// Example: moduleId 8 gives "8" and the homework text analysis URL. Any id other than 4 or
        /// 8 throws.
        /// </summary>
        public override string GetTextAnalyzeUrl()
        {
            var moduleType = Args["moduleId"].ToString();
            if (moduleType == ModuleTypeExam)
            {
                return HostEnvironment.Instance.GetProperty("simulationTestTextAnalyze");
            }

            if (moduleType == ModuleTypeHomework)
            {
                return HostEnvironment.Instance.GetProperty("homeworkTextAnalyze");
            }

            throw new Exception("Unsupported exception");
        }

        /// <summary>
        /// Uses the same module id mapping as the text URL, with the video property keys.
        /// </summary>
        public override string GetVideoAnalyzeUrl()
        {
            var moduleType = Args["moduleId"].ToString();
            if (moduleType == ModuleTypeExam)
            {
                return HostEnvironment.Instance.GetProperty("simulationTestVideoAnalyze");
            }

            if (moduleType == ModuleTypeHomework)
            {
                return HostEnvironment.Instance.GetProperty("homeworkVideoAnalyze");
            }

            throw new Exception("Unsupported exception");
        }

        public override string GetAppBarButtons()
        {
            return new List<string>()
            {
                AppBarButtonEnum.ExpandOrShrink.ToString(),
                AppBarButtonEnum.ShowOrHidAnswerPanel.ToString(),
                AppBarButtonEnum.ReQuestion.ToString(),
            }.Serialize();
        }

        /// <summary>
        /// The dialog is built and shown on the UI thread, and the scoring data string is passed to
        /// the page under the key "data".
        /// </summary>
        public override void ViewOpScoringDetails(string data)
        {
            // 课堂回顾查看评分详情
            RunOnUiThread(new Action(() =>
            {
                WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.ExplanationFileOpScoringDetail(), -1,
                    -1,
                    new Dictionary<string, object>()
                    {
                        {"data", data}
                    }).ShowDialog();
            }));
        }
    }
}
