/*
 * Abstract search parameters for PowerPoint content that hold a search string plus slide and
 * section positions.
 */
using DocumentFormat.OpenXml.Presentation;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    public abstract class AbstractPptParseParamOfBody : AbstractFindParseParam
    {
        public AbstractPptParseParamOfBody()
        {
            // Both positions start at 1, so a new instance points at the first slide and the first
            // section.
            SlideNum = 1;
            SectionNum = 1;
        }

        /// <summary>
        /// 当前查找对象所在的幻灯片的特定页数
        /// </summary>
        public int SlideNum { set; get; }

        public string Find { get; set; }

        public int SectionNum { get; set; }
    }
}
