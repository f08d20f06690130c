namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 标准答案
    /// </summary>
    public interface IStdAnswer
    {
        string GetStdAnswerToString();
    }
}
