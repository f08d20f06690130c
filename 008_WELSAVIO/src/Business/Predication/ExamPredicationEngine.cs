/*
 * Runs an exam-prediction exercise using JavaScript calls in the active form. LoadPaper fetches
 * the paper and keeps the response. StartSession reuses a previous session id from that response
 * or starts a new record. OnPaperInitialized restores resources and then replies from the last
 * scoring record when a previous session exists. Save and finish call their own script functions
 * and throw on failure. The choice reply page and the analysis URLs are specific to this mode.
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

namespace WELSAVIO.Business.Predication
{
    public class ExamPredicationEngine : AbstractExerciseEngine
    {
        private static ExamPredicationEngine _instance;

        /// <summary>
        /// A new engine is made when none exists or the current one has no Launcher.
        /// </summary>
        public static ExamPredicationEngine Instance(WebForm launcher)
        {
            if (_instance?.Launcher == null)
            {
                return _instance = new ExamPredicationEngine(launcher);
            }

            return _instance;
        }

        public ExamPredicationEngine(WebForm launcher) : base(launcher)
        {
        }

        protected override WebForm CreateEnterPage(string args)
        {
            return WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.ExamPredicationMain(), -1, -1,
                JsonUtils.Deserialize<Dictionary<string, object>>(args));
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        private ControlableResponse _controlableResponse;

        /// <summary>
        /// The response is kept for StartSession and OnPaperInitialized, so this must run before
        /// either of them.
        /// </summary>
        protected override Paper LoadPaper(string paperId)
        {
            var response =
                ControlableResponse.WrapFromJsCall(
                    ActiveForm().ExecuteJavascript($"getExamPredicationPaperDetails({paperId})"));
            response.ThrowIfFailure();
            _controlableResponse = response;
            return response.Data;
        }

        /// <summary>
        /// A whitespace-only previous id counts as absent and starts a new record. A failed start
        /// throws before "userPaperRecordId" is read.
        /// </summary>
        protected override string StartSession(string paperId)
        {
            if (!string.IsNullOrWhiteSpace(_controlableResponse.PreSessionId))
            {
                return _controlableResponse.PreSessionId;
            }

            var response =
                ActiveForm().ExecuteJavascript($"startExamPredication({paperId})").ToResponse<Dictionary<string, string>>();
            response.ThrowIfFailure();
            return response.Data["userPaperRecordId"];
        }

        public override void SaveActivePartRecord()
        {
            ActiveForm().ExecuteJavascript("saveExamPredicationActivePartRecord()").ToResponse<object>().ThrowIfFailure();
        }

        public override string GetChoiceReplyUIPath()
        {
            return Pages.Instance.ExamPredicationChoiceQuestion();
        }

        protected override void FinishPaperRecord()
        {
            ActiveForm().ExecuteJavascript("finishExamPredication()").ToResponse<object>().ThrowIfFailure();
        }

        /// <summary>
        /// A failed scoring record fetch is ignored. Resources are restored before replies.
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

        public override string GetTextAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("examPredicationTextAnalyze");
        }

        public override string GetVideoAnalyzeUrl()
        {
            return HostEnvironment.Instance.GetProperty("examPredicationVideoAnalyze");
        }

        /// <summary>
        /// Always true in this mode.
        /// </summary>
        public override bool IsShowScoringTip()
        {
            return true;
        }
    }
}
