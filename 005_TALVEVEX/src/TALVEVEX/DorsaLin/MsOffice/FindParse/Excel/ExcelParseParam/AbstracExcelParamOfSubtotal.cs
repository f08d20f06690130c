using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// excel 分类汇总
    /// </summary>
    public abstract class AbstracExcelParamOfSubtotal : AbstractFindParseParam
    {
        /// <summary>
        /// sheet名
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// 为页签别名添加的数字，从1开始。
        /// </summary>
        public int SheetNameAlias { get; set; }
    }
}
