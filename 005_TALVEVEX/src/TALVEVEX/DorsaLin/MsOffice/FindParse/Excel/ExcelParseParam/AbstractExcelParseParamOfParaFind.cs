/*
 * Holds the settings for finding content in an Excel workbook: the target sheet, the row and
 * range, the find input and output strings, a format string and a border choice. Every property is
 * a plain get/set over its own private field, with no validation, defaults or change tracking. A
 * new instance has null strings, zero integers and BorderEnu's zero value until a caller or
 * subclass assigns them.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    using Microsoft.Office.Interop.Excel;
    using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
    using System;

    public abstract class AbstractExcelParseParamOfParaFind : AbstractFindParseParam
    {
        private string _sheetName;
        private int _sheetNameAlias;
        private string _row;
        private string _range;
        private string _findParams;
        private string _findResult;
        private string _findContent;
        private int _sheetIndex;
        private string _formatString;
        /// <summary>
        /// A BorderEnu can be turned into an Excel border index with
        /// ExcelParseParamOfFormatConditionCom.GetBorderStyle.
        /// </summary>
        private BorderEnu _borderType;

        public BorderEnu BorderType
        {
            get => 
                this._borderType;
            set => 
                this._borderType = value;
        }

        public string FindContent
        {
            get => 
                this._findContent;
            set => 
                this._findContent = value;
        }

        public string FindParams
        {
            get => 
                this._findParams;
            set => 
                this._findParams = value;
        }

        /// <summary>
        /// FindResult is a settable string like the inputs. Nothing in this class fills it in.
        /// </summary>
        public string FindResult
        {
            get => 
                this._findResult;
            set => 
                this._findResult = value;
        }

        public string FormatString
        {
            get => 
                this._formatString;
            set => 
                this._formatString = value;
        }

        /// <summary>
        /// Range and Row are kept as raw strings. Their format is neither parsed nor checked here.
        /// </summary>
        public string Range
        {
            get => 
                this._range;
            set => 
                this._range = value;
        }

        public string Row
        {
            get => 
                this._row;
            set => 
                this._row = value;
        }

        /// <summary>
        /// SheetIndex, SheetName and SheetNameAlias are stored separately. Setting one does not
        /// update or check the others, so nothing here decides which one selects the sheet.
        /// </summary>
        public int SheetIndex
        {
            get => 
                this._sheetIndex;
            set => 
                this._sheetIndex = value;
        }

        public string SheetName
        {
            get => 
                this._sheetName;
            set => 
                this._sheetName = value;
        }

        public int SheetNameAlias
        {
            get => 
                this._sheetNameAlias;
            set => 
                this._sheetNameAlias = value;
        }
    }
}
