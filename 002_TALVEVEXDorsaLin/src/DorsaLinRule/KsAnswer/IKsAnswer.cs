namespace TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer
{
    /// <summary>
    /// 考生作答
    /// </summary>
    public interface IKsAnswer
    {
        /// <summary>
        /// 作答信息
        /// </summary>
        string GetKsAnswerInfo();
    }
}
