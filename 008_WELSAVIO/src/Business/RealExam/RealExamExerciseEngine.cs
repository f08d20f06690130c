/*
 * Runs real-exam exercises: LoadPaper fetches the paper details through JavaScript and keeps the
 * response. StartSession reuses a previous session id from that response when Recovery allows, and
 * otherwise starts a new record. OnPaperInitialized is empty, so a resumed session does not
 * restore earlier replies here. The default question type is Choice, and save, finish and analysis
 * URLs use the real-exam script functions and host properties.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.EventArgs;
using WELSAVIO.Base;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business.Engine;
using WELSAVIO.Business.Entity;
using Newtonsoft.Json.Linq;

namespace WELSAVIO.Business.RealExam
{
    public class RealExamExerciseEngine : AbstractExerciseEngine
    {
        private static RealExamExerciseEngine _instance;

        public static RealExamExerciseEngine Instance(WebForm launcher)
        {
            // A new engine is made when none exists or the current one has no Launcher.
            if (_instance?.Launcher == null)
            {
                return _instance = new RealExamExerciseEngine(launcher);
            }

            return _instance;
        }

        /// <summary>
        /// Initialised to true and only read in StartSession to allow reuse of a previous session
        /// id.
        /// </summary>
        private bool Recovery = true;

        public RealExamExerciseEngine(WebForm launcher) : base(launcher)
        {
        }

        protected override WebForm CreateEnterPage(string args)
        {
            return WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.RealExamQuestionBankMain(), -1, -1,
                JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        private ControlableResponse _controlableResponse;

        /// <summary>
        /// The response is kept so that StartSession can read its PreSessionId, so this must run
        /// first.
        /// </summary>
        protected override Paper LoadPaper(string paperId)
        {
            var response =
                ControlableResponse.WrapFromJsCall(
                    ActiveForm().ExecuteJavascript($"getPaperDetails({paperId})"));
            response.ThrowIfFailure();
            _controlableResponse = response;
            return response.Data;
        }

        public override void OnPaperInitialized()
        {
        }

        /// <summary>
        /// Reuses a non-empty previous session id. Otherwise startTrueExam must succeed, and its
        /// "userPaperRecordId" becomes the session id; on failure its message is thrown.
        /// </summary>
        protected override string StartSession(string paperId)
        {
            if (Recovery && !string.IsNullOrEmpty(_controlableResponse.PreSessionId))
            {
                return _controlableResponse.PreSessionId;
            }

            var response = ActiveForm().ExecuteJavascript($"startTrueExam({paperId})").ToResponse<Dictionary<string, string>>();
            if (response.IsSuccess)
            {
                return response.Data["userPaperRecordId"];
            }

            throw new Exception(response.Message);
        }

        /// <summary>
        /// ThrowIfFailure turns a failed script response into an exception for the caller.
        /// </summary>
        public override void SaveActivePartRecord()
        {
            ActiveForm().ExecuteJavascript("saveTrueExamActivePartRecord()").ToResponse<object>().ThrowIfFailure();
        }

        protected override void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("finishTrueExam()").ToResponse<object>().ThrowIfFailure();
        }

        public override string GetTextAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("realExamTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("realExamVideoAnalyze");
        }

        public override bool IsShowScoringTip()
        {
            return true;
        }

        /// <summary>
        /// Choice is fixed here, unlike the type read from the launch arguments in the high-speed
        /// engine.
        /// </summary>
        protected override QuestionType EnterDefaultQuestionType()
        {
            return QuestionType.Choice;
        }
    }
}
