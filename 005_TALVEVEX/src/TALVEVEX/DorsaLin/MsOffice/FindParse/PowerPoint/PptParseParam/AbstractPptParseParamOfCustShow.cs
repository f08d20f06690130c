using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// PPT自定义放映的查找解析参数
    /// </summary>
    public abstract class AbstractPptParseParamOfCustShow : AbstractFindParseParam
    {
        /// <summary>
        /// 自定义放映名称
        /// </summary>
        public string CustShowName { get; set; }
    }
}
