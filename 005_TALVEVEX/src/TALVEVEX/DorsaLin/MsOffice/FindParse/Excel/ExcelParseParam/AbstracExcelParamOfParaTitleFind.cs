/*
 * Holds the parameters for finding a cell by its content inside a block of a sheet and then
 * reading a cell in the same column. ExcelParseParamOfParaTitleFindCom reads every one of them.
 */
using System;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using MSExcel=Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstracExcelParamOfParaTitleFind:AbstractFindParseParam
    {
        public AbstracExcelParamOfParaTitleFind()
        {
            // With this default, the target cell is in row 2 of the matched column.
            this.FindNum = 1;
        }
        private string _sheetName;
        /// <summary>
        /// 要查找的sheet名称
        /// </summary>
        public string SheetName { get => _sheetName; set => _sheetName = value; }
        private int _sheetNameAlias;
        /// <summary>
        /// 节点名称别名，在found找不到指定的sheet时会使用_sheetNameAlias指定的位置
        /// </summary>
        public int SheetNameAlias { get => _sheetNameAlias; set => _sheetNameAlias = value; }
        /// <summary>
        /// Expected as one column letter followed by a row number, such as "B2"; only the first
        /// character is taken as the column, and the same format applies to Range.
        /// </summary>
        private string _Row;
        /// <summary>
        /// 查找范围的起始单元格
        /// </summary>
        public string Row { get => _Row; set => _Row = value; }
        private string _Range;
        /// <summary>
        /// 查找范围的结束单元格
        /// </summary>
        public string Range { get => _Range; set => _Range = value; }
        private string _Find;
        /// <summary>
        /// 要查找的单元格内容
        /// </summary>
        public string Find { get => _Find; set => _Find = value; }
        /// <summary>
        /// FindNum gives an absolute row: the target row is FindNum+1, whatever row the match was
        /// in.
        /// </summary>
        private int _FindNum;
        /// <summary>
        /// 在找到的单元格所在列中取第FindNum+1行的单元格
        /// </summary>
        public int FindNum { get => _FindNum; set => _FindNum = value; }
        private string _FindResult;
        /// <summary>
        /// 目标单元格的文本应包含的内容
        /// </summary>
        public string FindResult { get => _FindResult; set => _FindResult = value; }
    }
}
