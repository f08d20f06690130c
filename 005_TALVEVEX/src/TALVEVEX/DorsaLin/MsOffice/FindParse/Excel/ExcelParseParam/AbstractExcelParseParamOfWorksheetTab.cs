/*
 * Holds the worksheet identification that Excel sheet-tab find parameters share: a sheet name, an
 * integer alias and a sheet number. Each property is a plain get/set wrapper over its private
 * field, with no validation, so derived classes read back exactly what was assigned.
 */
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    /// <summary>
    /// EXCEL WORKSHEET 的Tab参数类
    /// </summary>
    public abstract class AbstractExcelParseParamOfWorkSheetTab : AbstractFindParseParam
    {
        private string sheetName;
        /// <summary>
        /// sheet名称
        /// </summary>
        public string SheetName
        {
            get
            {
                return sheetName;
            }

            set
            {
                sheetName = value;
            }
        }

        private int sheetNameAlias;
        /// <summary>
        /// sheet名称的别名
        /// </summary>
        public int SheetNameAlias
        {
            get
            {
                return sheetNameAlias;
            }

            set
            {
                sheetNameAlias = value;
            }
        }

        /// <summary>
        /// Stored as given, with no check of range or sign.
        /// </summary>
        private int sheetNum;
        /// <summary>
        /// sheet编号
        /// </summary>
        public int SheetNum
        {
            get
            {
                return sheetNum;
            }

            set
            {
                sheetNum = value;
            }
        }
    }
}
