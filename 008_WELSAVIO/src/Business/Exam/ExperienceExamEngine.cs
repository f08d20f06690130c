/*
 * An exam engine variant that keeps its own single instance and sends the form to
 * experience-specific login, main and exit pages. It uses a fixed session id instead of starting a
 * session, and it finishes by marking the paper.
 */
using WELSAVIO.Base.Form;

namespace WELSAVIO.Business.Exam
{
    /// <summary>
    /// 体验考试引擎
    /// </summary>
    public class ExperienceExamEngine : ExamEngine
    {
        private static ExperienceExamEngine _instance;
        
        protected ExperienceExamEngine(WebForm launcher) : base(launcher)
        {
        }
        
        /// <summary>
        /// 实例化
        /// </summary>
        /// <returns></returns>
        public new static ExperienceExamEngine Instance(WebForm launcher)
        {
            // The first request creates the instance with that call's launcher; later calls return
            // the same instance and ignore their launcher argument.
            return _instance ?? (_instance = new ExperienceExamEngine(launcher));
        }

        public new static bool IsNoInstance()
        {
            return _instance == null;
        }

        public override void OnDestroyInstance()
        {
            // Clearing the field after the base teardown lets the next Instance call build a new
            // engine.
            base.OnDestroyInstance();
            _instance = null;
        }

        protected override string GetEntryPageURL()
        {
            return Pages.Instance.ExperienceLogin();
        }

        protected override string GetMainPageURL()
        {
            return Pages.Instance.ExperienceMain();
        }

        protected override string GetExitPageURL()
        {
            return Pages.Instance.ExperienceExit();
        }

        public override string StartSession()
        {
            return "Experience://-1";
        }

        protected override void FinishPaperRecord()
        {
            MarkPaper();
        }

        /// <summary>
        /// Choice replies are saved by marking every choice part, with the flag set to true.
        /// </summary>
        public override void SaveChoiceReplyRecord()
        {
            MarkPartInternal(true, FindPartByType(QuestionType.Choice).ToArray());
        }
    }
}
