/*
 * Abstract parameter base that adds a sheet name and a numeric alias to the common find-parse
 * parameters for page-setup lookups.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;


namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstracExcelParamOfPageSetup:AbstractFindParseParam
    {
        /// <summary>
        /// 指定要查找的页面设置信息的sheet名字。
        /// </summary>
        public string SheetName { get; set; }

        public int SheetNameAlias { get; set; }
    }
}
