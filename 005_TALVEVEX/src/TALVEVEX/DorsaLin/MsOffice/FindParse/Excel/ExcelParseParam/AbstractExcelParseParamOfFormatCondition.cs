/*
 * Abstract base class that holds the search criteria for an Excel conditional format: the sheet, a
 * row and a range given as strings, a format-conditions index and a border type. It declares
 * settable properties with no validation, so unset strings stay null and unset integers stay zero.
 */
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseInterface;
using System;
using Match = System.Text.RegularExpressions.Match;
using Regex = System.Text.RegularExpressions.Regex;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// 找寻解析条件基类picture
    /// </summary>
    public abstract class AbstractExcelParseParamOfFormatCondition : AbstractFindParseParam
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// Integer counterpart to SheetName; nothing here links the two, so each can be set
        /// independently.
        /// </summary>
        public int SheetNameAlias { get; set; }

        /// <summary>
        /// 架构条件
        /// </summary>
        public string Row { get; set; }


        /// <summary>
        /// 位置
        /// </summary>
        public string Range { get; set; }

        /// <summary>
        /// 条件索引
        /// </summary>
        public int Find_FormatConditionsIndex { get; set; }

        /// <summary>
        /// 边框类型
        /// </summary>
        public BorderEnu BorderType { get; set; }
    }
}
