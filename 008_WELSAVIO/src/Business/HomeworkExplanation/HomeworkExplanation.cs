/*
 * Homework replay for papers passed in the "papers" array of the launch JSON. Start keeps them,
 * LoadPapers lists their ids and names, and LoadPaper returns the one whose Sid matches. The
 * session id is fixed and no server calls are made. Saving marks the active part, and finishing
 * marks the whole paper locally. The app bar offers exit actions in place of submit actions, and
 * they are bound after the base app bar is created.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Json;
using SYNETOR.Infrastructure.MarkModel;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Call;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.EventArgs;
using SYNETOR.QB.EventArgs.Call;
using SYNETOR.QB.MarkModel;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business.Entity;
using WELSAVIO.Business.Homework;
using Newtonsoft.Json.Linq;
using Console = System.Console;

namespace WELSAVIO.Business.HomeworkExplanation
{
    public class HomeworkExplanation : HomeworkEngine
    {
        private static HomeworkExplanation _instance;

        /// <summary>
        /// Set in Start before base.Start runs, so everything that start triggers already sees the
        /// papers. It stays null if Start was never called, and then both loaders return nothing.
        /// </summary>
        private List<Paper> _papers;

        public static HomeworkExplanation Instance(WebForm launcher)
        {
            if (_instance?.Launcher == null)
            {
                return _instance = new HomeworkExplanation(launcher);
            }

            return _instance;
        }

        public HomeworkExplanation(WebForm launcher) : base(launcher)
        {
        }

        /// <summary>
        /// Calling the base also clears HomeworkEngine's own singleton field, so both Instance
        /// methods build a new engine afterwards.
        /// </summary>
        protected override void DestroyInstance()
        {
            base.DestroyInstance();
            _instance = null;
        }

        public override void Start(string args)
        {
            var papers = JObject.Parse(args)["papers"].ToObject<List<Paper>>();
            _papers = papers;
            base.Start(args);
        }

        protected override List<PaperHolder> LoadPapers(string args)
        {
            var papers = new List<PaperHolder>();
            if (_papers != null)
            {
                foreach (var p in _papers)
                {
                    papers.Add(new PaperHolder()
                    {
                        PaperId = p.Sid,
                        PaperName = p.Name
                    });
                }
            }

            return papers;
        }

        /// <summary>
        /// Returns null when no paper has that Sid or no papers were given.
        /// </summary>
        protected override Paper LoadPaper(string paperId)
        {
            if (_papers != null)
            {
                foreach (var p in _papers)
                {
                    if (p.Sid == paperId)
                    {
                        return p;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The same constant session id is used for every paper.
        /// </summary>
        protected override string StartSession(string paperId)
        {
            return "he://-1";
        }

        /// <summary>
        /// Left empty because the homework recovery reads the response kept by
        /// HomeworkEngine.LoadPaper. That LoadPaper is overridden here, so the response is never
        /// set.
        /// </summary>
        public override void OnPaperInitialized()
        {
        }

        protected override void FinishPaperRecord()
        {
            MarkPaper();
        }

        /// <summary>
        /// Closing runs on the form's own thread through Invoke. The submitted flag is set and the
        /// paper timer resumed, if there is one, in the same delegate. With no active form nothing
        /// happens.
        /// </summary>
        protected override void FinishChoiceQuestion()
        {
            var form = ActiveForm();
            form?.Invoke((Action) delegate
            {
                form.Close();
                IsChoiceQuestionsSubmit = true;
                PaperTimer?.ResumeTimer();
            });
        }

        public override void SaveActivePartRecord()
        {
            MarkActivePart(true);
        }

        public override bool ShowSaveServer()
        {
            return false;
        }

        /// <summary>
        /// The handlers are bound after base creation so that AppBar already exists. Exiting the
        /// explanation aborts, and exiting choice questions closes the active form.
        /// </summary>
        protected override void CreateAndBindAppBar()
        {
            base.CreateAndBindAppBar();
            AppBar.AppBarExitExplanationClicked = Abort;
            AppBar.ExitChoiceQuestionClicked = delegate { ActiveForm().Close(true); };
        }

        /// <summary>
        /// Same layout as the homework buttons, with exit buttons in place of submit homework and
        /// submit choice.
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
                buttons.Add(AppBarButtonEnum.ExitChoiceExplanation.ToString());
                buttons.Add(AppBarButtonEnum.ReplyProgress.ToString());
            }
            else
            {
                buttons.Add(AppBarButtonEnum.ExitExplanation.ToString());
            }

            return buttons.Serialize();
        }
    }
}
