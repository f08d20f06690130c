using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 查找解析参数：从考生作答对象中取出考生作答
    /// </summary>
    public interface IFindParseParam
    {
        /// <summary>
        /// 获取考生作答
        /// </summary>
        /// <param name="obj">考生作答对象（考生文件夹、打开的文档等）</param>
        /// <param name="scoringResourcePath">评分资源路径</param>
        IKsAnswer GetKsAnswer(object obj, string scoringResourcePath);
    }
}
