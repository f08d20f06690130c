namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam
{
    /// <summary>
    /// 获取Ppt 文本效果 的抽象基类
    /// </summary>
    public abstract class AbstractPptParseParamOfTextEffect : TALVEVEX.DorsaLin.DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        /// <summary>
        /// 读取的“第几个幻灯片”，从1开始索引
        /// </summary>
        public int SlideNum { get; set; }
        /// <summary>
        /// “视图类别”属性，如 PpViewType.ppViewMaster
        /// </summary>
        public string ViewType { get; set; }
        /// <summary>
        /// “第几个形状”（文本框）属性，从1开始索引 
        /// </summary>
        public int ShapeNum { get; set; }
        /// <summary>
        /// “文本效果”属性特指字 的属性，如字体、颜色、大小 等
        /// </summary>
        public string TextCharactor { get; set; }
    }
}
