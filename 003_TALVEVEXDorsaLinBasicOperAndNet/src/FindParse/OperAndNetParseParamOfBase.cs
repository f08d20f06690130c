using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse
{
    /// <summary>
    /// 二审库中的操作解析参数基类
    /// </summary>
    public abstract class OperAndNetParseParamOfBase: DorsaLinRule.IFindParseParam
    {
        #region 定义属性

        ILogger log = LoggerClient.GetLogger("OperAndNetParseParamOfBase");

        /// <summary>
        /// 操作属性关键字
        /// </summary>
                    public string PropKey { get; set; }
        /// <summary>
        /// 操作属性中文描述
        /// </summary>
                    public string PropKeyDesc { get; set; }
        /// <summary>
        /// 操作属性的参数
        /// </summary>
                    public string PropKeyParam { get; set; }
        /// <summary>
        /// 返回数据的类型
        /// </summary>
                    public string ReturnDataType { get; set; }

        /// <summary>
        /// 定义1
        /// </summary>
                    public string Define1 { get; set; }

        /// <summary>
        /// 定义2
        /// </summary>
                    public string Define2 { get; set; }

        /// <summary>
        /// 定义3
        /// </summary>
                    public string Define3 { get; set; }

        /// <summary>
        /// 定义4
        /// </summary>
                    public string Define4 { get; set; }
        /// <summary>
        /// 定义5
        /// </summary>
                    public string Define5 { get; set; }
        #endregion
        /// <summary>
        /// 获取答案基类
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="scoringResourcePath">评分程序运行目录</param>
        /// <returns>返回KsAnswerOfString</returns>
        public abstract DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath);
            
        /// <summary>
        /// 获取解析参数
        /// </summary>
        /// <returns></returns>
        public virtual string GetFindParseParamToString()
        {
            return "要查找解析的属性为：" + PropKey + "(" + PropKeyDesc + ")";
        }
    }
}
