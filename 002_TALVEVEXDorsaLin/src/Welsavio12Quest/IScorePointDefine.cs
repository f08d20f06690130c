using TALVEVEX.DorsaLin.DorsaLinRule;

namespace TALVEVEX.DorsaLin.Welsavio12Quest
{
    /// <summary>
    /// 评分点定义
    /// </summary>
    public interface IScorePointDefine
    {
        string ScorePointName { get; set; }

        string ScorePointType { get; set; }

        double GetScore(object obj, string scoringResourcePath);

        string GetScoreDetails();

        IScoringRule GetScoringRule();
    }
}
