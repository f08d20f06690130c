/*
 * Adds three parameters to AbstractFindParseParam: a sheet name, an integer sheet position for use
 * when the name is not matched, and a sheet count.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstractExcelParseParamOfWorkOrChartSheetTab : AbstractFindParseParam
    {
        private string _sheetName;
        /// <summary>
        /// 要查找的sheet名称
        /// </summary>
        public string SheetName { get => _sheetName; set => _sheetName = value; }
        private int _sheetNameAlias;
        /// <summary>
        /// 节点名称别名，在Found找不到指定的sheet时会使用_sheetNameAlias指定的位置
        /// </summary>
        public int SheetNameAlias { get => _sheetNameAlias; set => _sheetNameAlias = value; }
        private int _sheetNum;
        /// <summary>
        /// 表格的个数
        /// </summary>
        public int SheetNum { get => _sheetNum; set => _sheetNum = value; }
    }
}
