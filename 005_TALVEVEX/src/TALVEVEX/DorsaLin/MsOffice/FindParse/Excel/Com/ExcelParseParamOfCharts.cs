namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 图表参数
    /// </summary>
    public partial class ExcelParseParamOfCharts : TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam.AbstracExcelParseParamOfCharts
    {
        /// <summary>
        /// 分割符号[,]
        /// </summary>
        public const string StringSplitConst = ",";
    }
}
