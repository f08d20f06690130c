using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 评分规则，可以是单条规则或包含子规则的规则组
    /// </summary>
    public interface IScoringRule
    {
        double FullScoreOfScoringRule { get; set; }

        bool IsSingleSr { get; }

        IFindParseParam FindParseParam { get; }

        bool IsMatchRule(IKsAnswer ksAnswer);

        string GetScoringDetails();

        double GetFullScore();

        string GetDesc();
    }
}
