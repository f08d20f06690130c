using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// PPT幻灯片中形状的查找解析参数
    /// </summary>
    public abstract class AbstractPptParseParamOfShape : AbstractFindParseParam
    {
        /// <summary>
        /// 幻灯片序号（从1开始）
        /// </summary>
        public int SlideNum { get; set; }

        /// <summary>
        /// 形状序号
        /// </summary>
        public int ShapeNum { get; set; }

        public int Count { get; set; }

        public string Find { get; set; }
    }
}
