/*
 * Lists Word table property keys: table style, cell shading theme colour, and the theme colour,
 * style and width of outside and inside borders. NotSupport is 0.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey
{
    public enum WordTableTestEnum
    {
        NotSupport,
        /// <summary>
        /// 表格样式
        /// </summary>
        TableStyle,
        /// <summary>
        /// 表格样式-主题颜色
        /// </summary>
        Cell_Shading_ThemeColor,
        /// <summary>
        /// 表格外边框-主题颜色
        /// </summary>
        OutsideLine_ThemeColor,
        /// <summary>
        /// Outside and inside border keys repeat the same ThemeColor, Style, Width order.
        /// </summary>
        OutsideLineStyle,
        OutsideLineWidth,
        InsideLine_ThemeColor,
        InsideLineStyle,
        InsideLineWidth
    }
}
