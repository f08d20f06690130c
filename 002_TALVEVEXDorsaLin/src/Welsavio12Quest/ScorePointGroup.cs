using System.Collections.Generic;

namespace TALVEVEX.DorsaLin.Welsavio12Quest
{
    /// <summary>
    /// ScorePointGroup评分组是试题得分点的集合，通常一个试题包含若干评分组，评分组代表了主观题中对应各独立的不同题型的评分区域
    /// </summary>
    public class ScorePointGroup
    {
        /// <summary>
        /// 评分组文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 用于确定题目状态的文件名
        /// </summary>
        public string DetermineFile { get; set; }
        public string JudgeAnswerFolder { get; set; }
        /// <summary>
        /// 文件操作题类型
        /// </summary>
        public int QuestType { get; set; }

        /// <summary>
        ///  解析类型
        /// </summary>
        public int ParseType { get; set; }

        /// <summary>
        /// 关联密码
        /// </summary> 
        public string PassWord { get; set; }
        /// <summary>
        /// 评分点ScorePoint的集合，每个ScorePointGroup对应多个ScorePoint
        /// </summary>
        public List<IScorePointDefine> ScorePointDefineLst { get; set; }
    }
}
