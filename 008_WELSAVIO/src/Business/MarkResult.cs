using System.Collections.Generic;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WELSAVIO.Business
{
    /// <summary>
    /// 答案判定时将要返回给调用者的值
    /// </summary>
    public class MarkResult
    {
        /// <summary>
        /// 总得分
        /// </summary>
        public double Score { get; set; }

        /// <summary>
        /// 小题满分
        /// </summary>
        public double TotalScore { get; set; }

        /// <summary>
        /// 记分点详情
        /// </summary>
        public List<ScoringPointGroupResult> ScoringDetail { get; set; }

        public string ScoreDescription { get; set; }

        /// <summary>
        /// 小题ID
        /// </summary>
        public string ItemSid { get; set; }

        /// <summary>
        /// 小题序号
        /// </summary>
        public int ItemSeq { get; set; }

        /// <summary>
        /// 即参考学生的输入文本内容
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 即文件操作题接受答案的文件名
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// 参考学生的资料文件
        /// </summary>
        public List<FileResource> Resources { get; set; }

        /// <summary>
        /// 参考学生选择了的选项
        /// </summary>
        public string ReplyOptionSid { get; set; }

        /// <summary>
        /// 参考学生选择了的选项序号
        /// </summary>
        public List<string> ReplySymbol { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public QuestionType PartType { get; set; }
        public Item Item { get; set; }

        /// <summary>
        /// 参考学生在选择题小题中选择了的选项的小题子小题ID
        /// </summary>
        public string SubItemSid { get; set; }

        /// <summary>
        /// 参考学生在操作题小题中选择了的选项的大题ID
        /// </summary>
        public string PartId { get; set; }

    }
}
