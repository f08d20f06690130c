/*
 * Holds the parameters ExcelParseParamOfPivotTableCom uses to pick a sheet, a pivot table, one of
 * its fields and a cell block, on top of AbstractFindParseParam.
 */
using System;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstracExcelParamOfPivotTable : AbstractFindParseParam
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
        private string _excelFieldName;
        /// <summary>
        /// 透视表的字段名称，在哪个字段上进行查找
        /// </summary>
        public string ExcelFieldName { get => _excelFieldName; set => _excelFieldName = value; }
        /// <summary>
        /// Zero or a negative value is read as 1 when a field's filter is fetched.
        /// </summary>
        private int _filterIndexNum;
        /// <summary>
        /// 透视表的字段名称下的第几个，在ExcelFieldName字段下条件里的第几项进行查找
        /// </summary>
        public int FilterIndexNum { get => _filterIndexNum; set => _filterIndexNum = value; }
        /// <summary>
        /// This is a 1-based position in the sheet's PivotTables collection; a value above the
        /// count yields an error answer.
        /// </summary>
        private int _pivotTablesNum;
        /// <summary>
        /// 透视表的编号
        /// </summary>
        public int PivotTablesNum { get => _pivotTablesNum; set => _pivotTablesNum = value; }
        /// <summary>
        /// Only RowFields, ColumnFields, PageFields, Fields and CountOfFields pick a specific
        /// collection, and the last two both use the data fields. Any other value, PivotFilters
        /// included, searches all pivot fields.
        /// </summary>
        private string _excelFieldType;
        /// <summary>
        /// 要查找的项的类型[PivotFilters|Fields|CountOfFields|RowFields|ColumnFields|PageFields]
        ///  PivotFilters 筛选器 
        ///  Fields        数据
        ///  CountOfFields 数据 计数项
        ///  RowFields     行
        ///  ColumnFields  列
        ///  PageFields    页
        ///  
        /// </summary>
        public string ExcelFieldType { get => _excelFieldType; set => _excelFieldType = value; }

        /// <summary>
        /// When Cell is empty, cell lists cover the whole pivot table area; Cell alone gives one
        /// cell, and Cell with Range gives the block between them. IsExistPivotOfRange also reads
        /// Cell.
        /// </summary>
        private string _Cell;
        /// <summary>
        /// 检查任务领域Sheet表中的单元格
        /// </summary>
        public string Cell { get => _Cell; set => _Cell = value; }

        private string _Range;
        /// <summary>
        /// 检查任务领域Sheet表中的单元格
        /// </summary>
        public string Range { get => _Range; set => _Range = value; }

        private string _Find;
        /// <summary>
        /// 检查任务领域Sheet表中的单元格
        /// </summary>
        public string Find { get => _Find; set => _Find = value; }
        
        

        protected AbstracExcelParamOfPivotTable()
        {
        }
    }
}
