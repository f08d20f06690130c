using System.Collections.Generic;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext
{
    /// <summary>
    /// 评分组（文件）的评分结果
    /// </summary>
    public class ScoringPointGroupResult
    {
        public string FileName { get; set; }

        public List<ScorePointResult> ScorePointResults { get; set; }
    }

    /// <summary>
    /// 评分点的评分结果
    /// </summary>
    public class ScorePointResult
    {
        public string Name { get; set; }

        public List<MarkRuleResult> MarkRuleResults { get; set; }
    }

    /// <summary>
    /// 评分规则的满分、描述和得分
    /// </summary>
    public class MarkRuleResult
    {
        public double FullScore { get; set; }

        public string Desc { get; set; }

        public double Score { get; set; }
    }
}
