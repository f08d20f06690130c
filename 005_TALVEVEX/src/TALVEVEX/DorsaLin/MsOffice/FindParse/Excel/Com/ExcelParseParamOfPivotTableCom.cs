using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.APIUtils.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    public class ExcelParseParamOfPivotTableCom : AbstracExcelParamOfPivotTable
    {
        ILogger log = LoggerClient.GetLogger("TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com.ExcelParseParamOfPivotTableCom");

    }
}
