/*
 * Base for score point definitions. It holds the scoring rule, name, type and detail text, leaves
 * GetScore to subclasses, and its getters return the stored properties.
 */
using TALVEVEX.DorsaLin.DorsaLinRule;

namespace TALVEVEX.DorsaLin.Welsavio12Quest
{
    public abstract class AbstractScorePointDefine : IScorePointDefine
    {
        public IScoringRule ScoringRule { get; set; }

        /// <summary>
        /// 获取ScorePoint的评分详情
        /// </summary>
        public string ScoringDetails { get; set; }

        public abstract double GetScore(object obj, string scoringResourcePath);

        public IScoringRule GetScoringRule()
        {
            return ScoringRule;
        }

        public string GetScoreDetails()
        {
            return ScoringDetails;
        }

        /// <summary>
        /// 评分点的名称！
        /// </summary>
        public string ScorePointName { get; set; }

        public string ScorePointType { get; set; }
    }
}
