/*
 * Runs a homework preview on the shared exercise engine without a real session or saved records.
 * Start keeps the raw argument string, so LoadPaper ignores the paper ID and instead deserialises
 * the paper JSON stored under the "paper" key. The enter page is the preview main page, built from
 * the same arguments parsed as a dictionary. Records and the app bar are turned off, and the
 * analysis pages are unsupported.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using Newtonsoft.Json.Linq;
using WELSAVIO.Base.Form;
using WELSAVIO.Business.Engine;
using WELSAVIO.Business.Entity;

namespace WELSAVIO.Business.Teaching
{
    public class HomeworkPreviewEngine:AbstractExerciseEngine
    {
        private static HomeworkPreviewEngine _instance;

        private string _args;

        public HomeworkPreviewEngine(WebForm launcher) : base(launcher)
        {
        }

        /// <summary>
        /// On the first call, when _instance is null, this also creates an instance. A later call
        /// with a different launcher still gets the old instance while its Launcher is set.
        /// </summary>
        public static HomeworkPreviewEngine Instance(WebForm launcher)
        {
            // 如果启动器引用被销毁 需要重新创建
            if (_instance?.Launcher == null)
            {
                _instance= new HomeworkPreviewEngine(launcher);
            }

            return _instance;
        }

        public override void Start(string args)
        {
            // Stored before base.Start, so that LoadPaper, which reads _args, sees the current
            // arguments if it runs during start.
            _args = args;
            base.Start(args);
        }

        protected override Paper LoadPaper(string paperId)
        {
            // args must be JSON with a "paper" property whose value is a string holding the paper
            // JSON.
            var jObject = JObject.Parse(_args);
            return jObject.GetValue("paper").Value<string>().Deserialize<Paper>();
        }

        protected override List<PaperHolder> LoadPapers(string args)
        {
            return new List<PaperHolder>();
        }

        protected override string StartSession(string paperId)
        {
           // A fixed session ID; nothing is opened.
           return "PreviewSession";
        }

        protected override WebForm CreateEnterPage(string args)
        {
            // The same args string is parsed into a dictionary and passed to the page.
            return WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.PreviewMain(), -1,-1, args.Deserialize<Dictionary<string,object>>());
        }

        public override void StartChoiceQuestion()
        {
            // Marks the choice questions as started and switches straight to the choice part.
            IsChoiceQuestionsStarted = true;
            ActivePartByType(QuestionType.Choice);
        }

        public override string GetTextAnalyzeUrl()
        {
            throw new NotSupportedException("Unsupported exception");
        }

        public override string GetVideoAnalyzeUrl()
        {
            throw new NotSupportedException("Unsupported exception");
        }

        protected override void DestroyInstance()
        {
            // Clears the cached instance, so the next Instance call builds a new engine.
            _instance = null;
        }

        public override void SaveActivePartRecord()
        {
            // no need
        }


        protected override void FinishPaperRecord()
        {
          //no need
        }

        public override FormAppBar CreateAppBar()
        {
            return null;
        }
    }
}
