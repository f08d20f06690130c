/*
 * Exam session data exchanged as JSON: durations, candidate details, the paper as serialized text,
 * display and browser flags, passwords, per-category scores and identifiers. Paper itself is not
 * serialized; it is a lazily parsed view over PaperData.
 */
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using Newtonsoft.Json;

namespace WELSAVIO.Business.Entity
{
    public class PaperInfo
    {
        [JsonProperty("answerTime")]
        public int TotalDuration;
        [JsonProperty("effectiveTime")]
        public int RemainDuration;
        public string KsAvatar { set; get; }
        public string KsName { set; get; }
        public string KsIdCardNumber { set; get; }
        public string KsTicketNumber { set; get; }
        
        /// <summary>
        /// Serialized paper JSON, the only form of the paper that gets written out, since the
        /// serializer ignores Paper.
        /// </summary>
        public string PaperData { get; set; }

        [JsonIgnore] 
        private Paper _paper;

        [JsonIgnore] 
        public Paper Paper
        {
            // Parses PaperData on first read and caches the result. Edits to the returned object
            // persist across reads but never reach PaperData unless the object is assigned back
            // through the setter.
            get => _paper ?? (_paper = JsonUtils.Deserialize<Paper>(PaperData));
            set
            {
                // Stores the serialized form and drops the cache, so the next read parses a fresh
                // object rather than returning the instance just assigned.
                PaperData = JsonUtils.Serialize(value);
                _paper = null;
            } 
        }

        public bool IsViewScore { get; set; }

        public bool IsFullScreen { get; set; }

        public bool IsAllowsUseBrowser { get; set; }
        
        [JsonProperty("isHave")]
        public bool HaveExamRecord { get; set; }
        
        /// <summary>
        /// 此场考试ID
        /// </summary>
        [JsonProperty("userPaperId")]

        public string RecoverySessionId { get; set; }
        
        [JsonProperty("endpwd")]
        public string EndPassword { get; set; }
        [JsonProperty("delayPwd")]
        public string DelayPassword { get; set; }
        
        /// <summary>
        /// 选择题分数
        /// </summary>
        [JsonProperty("choose")]
        public string ChoiceScore { get; set; }
        
        /// <summary>
        /// 文字处理题分数
        /// </summary>
        [JsonProperty("word")]
        public string WordProcessScore { get; set; }
        
        /// <summary>
        /// 演示文稿题分数
        /// </summary>
        [JsonProperty("ppt")]
        public string PowerPointScore { get; set; }
        
        /// <summary>
        /// 电子表格题分数
        /// </summary>
        [JsonProperty("xls")]
        public string ExcelScore { get; set; }
        /// <summary>
        /// 试卷ID
        /// </summary>
        public string Pid { get; set; }
        
        /// <summary>
        /// 总分
        /// </summary>
        public string TotalScore { get; set; }

        /// <summary>
        /// 考试通知ID
        /// </summary>
        public string NoticeId { get; set; }
    }
}
