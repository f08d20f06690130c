using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Param;
using System.Diagnostics.CodeAnalysis;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 找寻解析条件基类picture
    /// </summary>
    public partial class ExcelParseParamOfCharts : AbstracExcelParseParamOfCharts
    {

        #region v3版方法，管道支持
       
        #endregion v3版方法

    }
}
