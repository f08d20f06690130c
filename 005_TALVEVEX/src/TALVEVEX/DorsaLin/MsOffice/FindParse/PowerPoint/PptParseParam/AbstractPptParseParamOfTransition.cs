using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// PPT幻灯片版式、背景及切换属性的查找解析参数
    /// </summary>
    public abstract class AbstractPptParseParamOfTransition : AbstractFindParseParam
    {
        /// <summary>
        /// 幻灯片序号（从1开始）
        /// </summary>
        public int SlideNum { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        protected AbstractPptParseParamOfTransition()
        {
        }
    }
}
