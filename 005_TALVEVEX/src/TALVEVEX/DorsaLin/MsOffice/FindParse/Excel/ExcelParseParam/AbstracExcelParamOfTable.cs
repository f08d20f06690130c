/*
 * Holds the sheet selection and the table position that ExcelParseParamOfTableCom uses to pick one
 * Excel table on a worksheet.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstracExcelParamOfTable : AbstractFindParseParam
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
        /// <summary>
        /// 1-based table position; zero or a negative value is taken as the first table.
        /// </summary>
        private int _FndTableIndex;
        /// <summary>
        /// 查找指定的表的序号
        /// </summary>
        public int FndTableIndex { get => _FndTableIndex; set => _FndTableIndex = value; }

    }
}
