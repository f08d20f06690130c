using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// 获取幻灯片文件动画设置的判分参数。
    /// </summary>
    public abstract class AbstractPptParseParamOfAnimationSetting : AbstractFindParseParam
    {
        /// <summary>
        /// 幻灯片索引号。
        /// </summary>
        public int SlideNum { get; set; }

        /// <summary>
        /// 文本框索引号。
        /// </summary>
        public int TextFrame { get; set; }

        /// <summary>
        /// 动画顺序索引号。
        /// </summary>
        public int MainSequenceIndex { get; set; }

        /// <summary>
        /// 动画效果。
        /// </summary>
        public string AnimEffect { get; set; }
    }

}
