namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 评分规则的比较操作参数（OperatorParam节点）
    /// </summary>
    public interface IScoringRuleOperator
    {
    }
}
