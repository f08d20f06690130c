/*
 * Holds two settings for checks on a whole workbook, a search string and an integer sheet alias,
 * added to AbstractFindParseParam.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// 针对整个工作簿
    /// </summary>
    public abstract class AbstractExcelParseParamOfWorkbook : AbstractFindParseParam
    {
        public string Find { get; set; }
        public int SheetNameAlias { get; set; }
    }
}
