/*
 * Holds settable inputs for a slide master effect check, adding a shape index, watermark text and
 * count to the inherited find-parse parameters.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// Abstract, so only subclasses are created; nothing is validated, and unset values stay at
    /// zero or null.
    /// </summary>
    public abstract class AbstractPptParseParamOfSlideMasterEffect : AbstractFindParseParam
    {
        /// <summary>
        /// 形状序号
        /// </summary>
        public int ShapeNum { get; set; }

        /// <summary>
        /// 水印文本
        /// </summary>
        public string WatermarkText { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }
    }
}
