/*
 * Describes where to look for text inside a PowerPoint SmartArt graphic: the slide, the graphic on
 * that slide, the node, an optional child node, and the text to find.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// Abstract, so only subclasses can be created.
    /// </summary>
    public abstract class AbstractPptParseParamOfSmartArt
        : DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        #region 属性
        /// <summary>
        /// 被操作的目标文件位于第几页幻灯片上。
        /// </summary>
        public int SlideNum { get; set; }

        /// <summary>
        /// 被操作的目标SmartArt图形位于SlideNum指示的这一页中第几个SmartArt图形。
        /// </summary>
        public int SmartArtNum { get; set; }

        /// <summary>
        /// 当操作SmartArt图形的节点文本时，此属性必须指定被操作的节点所位于的节点顺序。
        /// </summary>
        public int SmartArtNodeNum { get; set; }

        /// <summary>
        /// 当操作SmartArt图形的节点文本时，如果此属性大于0，表示被操作的不是SmartArtNodeNum
        /// 代表的节点而是此节点下的子节点，它表示被操作的子节点为SmartArtNodeNum代表的此节点下
        /// 的第几个子节点。
        /// </summary>
        public int SmartArtSubNodeNum { get; set; }

        /// <summary>
        /// 查找内容
        /// </summary>
        public string Find { get; set; }
        #endregion

        /// <summary>
        /// Sets nothing, so every number starts at 0 and Find starts null; a SmartArtSubNodeNum of
        /// 0 targets the node itself.
        /// </summary>
        protected AbstractPptParseParamOfSmartArt()
        {
        }
    }
}
