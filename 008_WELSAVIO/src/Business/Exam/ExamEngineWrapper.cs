/*
 * Exposes one flat set of exam operations and forwards each call to either the regular exam engine
 * or the experience engine. Start picks the engine by parsing an exam type. That choice lives in a
 * static field, so every wrapper instance shares it and it stays in effect until the next Start.
 * The Engine property is re-evaluated on every call and asks the chosen engine type's Instance
 * method for its instance, passing this wrapper's launcher. Two lookups serialize their results to
 * JSON and return null unchanged.
 */
using System;
using SYNETOR.Infrastructure.Json;
using WELSAVIO.Base.Form;

namespace WELSAVIO.Business.Exam
{
    public class ExamEngineWrapper
    {
        private readonly WebForm _launcher;

        /// <summary>
        /// True only when neither engine type currently holds an instance.
        /// </summary>
        public static bool IsNoInstance()
        {
            return ExamEngine.IsNoInstance() && ExperienceExamEngine.IsNoInstance();
        }

        /// <summary>
        /// The enum's default value selects ExamEngine and any other value selects
        /// ExperienceExamEngine. Before any Start the static field sits at its default, so
        /// ExamEngine is used.
        /// </summary>
        private ExamEngine Engine => _examType == default(ExamType) ? ExamEngine.Instance(_launcher) : ExperienceExamEngine.Instance(_launcher);

        /// <summary>
        /// Static: Start on any wrapper sets it, and every wrapper reads it.
        /// </summary>
        private static ExamType _examType;

        public ExamEngineWrapper(WebForm launcher)
        {
            _launcher = launcher;
        }

        public void Start(string examType, string args)
        {
            // Parsing is case-sensitive and also accepts numeric strings. An unrecognised name
            // falls back to ExamType.Experience, not to the default value.
            if (!Enum.TryParse(examType, out _examType))
            {
                _examType = ExamType.Experience;
            }

            // The engine is resolved after the type is set, so this call reaches the engine that
            // the new type selects.
            Engine.Start(args);
        }
        
        /// <summary>
        /// Passes the raw server response text through unchanged; parsing it is left to the engine.
        /// </summary>
        public void PreparePaper(string serverResponseData)
        {
            Engine.PreparePaper(serverResponseData);
        }

        public void OpenKsDirectory()
        {
            Engine.OpenKsDirectory();
        }

        public void OpenOriginalResourceDirectory()
        {
            Engine.OpenOriginalResourceDirectory();
        }

        public string GetSubItemAnswerState(string itemId, string subItemId)
        {
            return Engine.GetSubItemAnswerState(itemId, subItemId);
        }

        public string GetAnswerProgress()
        {
            return Engine.GetAnswerProgress();
        }

        public string SetUserActionWithActive(string subItemId, string optionSid)
        {
            return Engine.SetUserActionWithActive(subItemId, optionSid);
        }

        public string GetStandardAnswer(string itemId, string subItemId)
        {
            return Engine.GetStandardAnswer(itemId, subItemId);
        }

        public void StartChoice()
        {
            Engine.StartChoice();
        }
        
        public string GetPaper()
        {
            return Engine.GetPaper();
        }

        public string GetLastPaperMarkRecord()
        {
            return Engine.GetLastPaperMarkRecord();
        }

        public string GetPaperId()
        {
            return Engine.GetPaperId();
        }

        public string GetSessionId()
        {
            return Engine.GetSessionId();
        }

        public bool HasItem()
        {
            return Engine.HasItem();
        }

        public bool HasNextItem()
        {
            return Engine.HasNextItem();
        }

        public bool HasPrevItem()
        {
            return Engine.HasPrevItem();
        }

        /// <summary>
        /// The sequence number is forwarded unchanged, and the engine defines its valid range.
        /// </summary>
        public string ToItem(int itemSeq)
        {
            return Engine.ToItem(itemSeq);
        }

        public string NextItem()
        {
            return Engine.NextItem();
        }

        public string PrevItem()
        {
            return Engine.PrevItem();
        }

        public string FirstItem()
        {
            return Engine.FirstItem();
        }

        public string GetActivePart()
        {
            return Engine.GetActivePart();
        }

        public string GetActivePartType()
        {
            // Returns the enum member's name as text.
            return Engine.ActivePartType().ToString();
        }

        public void ActivePartByType(string type)
        {
            Engine.ActivePartByType(type);
        }
        
        /// <summary>
        /// The part type names travel to the engine as one string.
        /// </summary>
        public string GetItemByPartTypes(string typeNameList)
        {
            return Engine.GetItemByPartTypes(typeNameList);
        }

        public string MarkPaper()
        {
            return Engine.MarkPaper();
        }

        public string MarkActivePart()
        {
            // Always passes true as the engine's flag argument.
            return Engine.MarkActivePart(true);
        }

        public string ActivePartPreviousMarkRecord()
        {
            return Engine.ActivePartPreviousMarkRecord();
        }

        public string DetermineProcessList()
        {
            return Engine.DetermineProcessList();
        }

        public string DetermineMissingFileList()
        {
            return Engine.DetermineMissingFileList();
        }

        /// <summary>
        /// Durations come straight from the engine as unsigned seconds.
        /// </summary>
        public ulong GetRemainDurationSeconds()
        {
            return Engine.GetRemainDurationSeconds();
        }

        public ulong GetTotalDurationSeconds()
        {
            return Engine.GetTotalDurationSeconds();
        }

        public string GetKsAvatar()
        {
            return Engine.GetKsAvatar();
        }
        
        public string GetKsTicketNumber()
        {
            return Engine?.GetKsTicketNumber();
        }

        public string GetKsName()
        {
            return Engine?.GetKsName();
        }

        public string GetOverPassword()
        {
            return Engine.GetOverPassword();
        }

        public string GetDelayPassword()
        {
            return Engine.GetDelayPassword();
        }

        public bool ChoiceQuestionIsCompleted()
        {
            return Engine.ChoiceQuestionIsCompleted();
        }

        public bool IsManuallySubmit()
        {
            // True only when the engine reports SubmitCause.Manually; every other cause gives
            // false.
            return Engine.GetSubmitCause() == SubmitCause.Manually;
        }

        /// <summary>
        /// The added time is forwarded as given; its unit and any validation rest with the engine.
        /// </summary>
        public void HandleTimeAdded(int timeToAdd)
        {
            Engine.HandleTimeAdded(timeToAdd);
        }

        public void OpenTextAnalyzeWindow(string itemId)
        {
            Engine.OpenTextAnalyzeWindow(itemId);
        }

        public void OpenVideoAnalyzeWindow(string itemId)
        {
            Engine.OpenVideoAnalyzeWindow(itemId);
        }
        
        public string GetTextAnalyzeUrl()
        {
            return Engine.GetTextAnalyzeUrl();
        }
        
        public string GetVideoAnalyzeUrl()
        {
            return Engine.GetVideoAnalyzeUrl();
        }

        public string GetKsDirectory()
        {
            return Engine.GetKsDirectory();
        }

        public string GetOriginalResourceDirectory()
        {
            return Engine.GetOriginalResourceDirectory();
        }
        
        public string GetOriginalResourceList()
        {
            var list = Engine.GetOriginalResourceList();
            // A null list stays null instead of being serialized.
            return list == null ? null : JsonUtils.Serialize(list);
        }
        
        public bool IsChoiceQuestionsStarted()
        {
            return Engine.IsChoiceQuestionsStarted;
        }

        public bool IsChoiceQuestionsSubmit()
        {
            return Engine.ChoiceQuestionsIsSubmit();
        }

        /// <summary>
        /// Returns the found item as JSON, or null when the engine finds none.
        /// </summary>
        public string FindItem(string itemId)
        {
            var item = Engine.FindItem(itemId);
            return item == null ? null : JsonUtils.Serialize(item);
        }

        public bool HasPart(string partTypeName)
        {
            // Parsing ignores case, and an unknown part name gives false without querying the
            // engine.
            return Enum.TryParse(partTypeName, true, out QuestionType typeName) && Engine.HasPart(typeName);
        }

        public string GetStartArgs()
        {
            return Engine.GetStartArgs();
        }

        public void CleanupKsDirectory()
        {
            Engine.CleanupKsDirectory();
        }

        public string GetActiveItemPaperResourceDirectory()
        {
            return Engine.GetActiveItemPaperResourceDirectory();
        }
    }
}
