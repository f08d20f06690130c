/*
 * Abstract base that only holds the parameters locating an Excel target for a find rule: a sheet
 * name with an alias mode, a cell row and column kept as strings, and an image index. It declares
 * no behaviour; subclasses read these settable properties.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam
{
    public abstract class AbstracExcelParamOfParaFont : DorsaLinRule.BaseClass.AbstractFindParseParam
    {
        /// <summary>
        /// 工作簿名称
        /// </summary>
        public string SheetName
        {
            get;
            set;
        }
        /// <summary>
        /// 设置工作簿名称别名
        ///  0.正常设置名字
        ///  1.根据sheetname设置工作簿名称别名
        /// </summary>
        public int SheetNameAlias
        {
            get;
            set;
        }
        /// <summary>
        /// 单元格所在行号
        /// </summary>
        public string Row
        {
            get;
            set;
        }
        /// <summary>
        /// 单元格所在列号
        /// </summary>
        public string Col 
        {
            get;
            set;
        }

        /// <summary>
        /// 图片角标
        /// </summary>
        public int SortIndexNum
        {
            get;
            set;
        }
    }
}
