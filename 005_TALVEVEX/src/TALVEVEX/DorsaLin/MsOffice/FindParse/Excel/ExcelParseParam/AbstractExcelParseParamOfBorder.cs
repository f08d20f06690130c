using System;

using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// MsExcel--边框 列表元素的解析参数
    /// sheet名--可以为空
    /// 行--支持通配符N
    /// 列
    /// </summary>
    public abstract class AbstractExcelParseParamOfBorder : DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        /// <summary>
        /// 表格Sheet名称
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// Sheet 的别名
        /// </summary>
        public int SheetNameAlias { get; set; }
        /// <summary>
        /// 行，用于定位单元格的在Workbook的行标--通配符N
        /// </summary>
        public string Row { get; set; }
        /// <summary>
        /// 列：用于定位单元格的在Workbook的列标
        /// </summary>
        public string Range { get; set; }
        /// <summary>
        /// 查找的边框类型
        /// </summary>
        public BorderEnu BorderType { get; set; }

    }
}
