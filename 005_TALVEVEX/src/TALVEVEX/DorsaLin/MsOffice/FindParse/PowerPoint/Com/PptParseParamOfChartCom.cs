using System;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    ///     PowerPoint文档图表查找和解析参数—使用COM
    /// </summary>
    /// <example>
    ///     示例：
    ///     <code>
    /// var fileOperationItemMarkPowerPointing = new FileOperationItemMarkPowerPointing
    /// {
    ///     PptFilePath = @"D:\\2.pptx"
    /// };
    /// if (fileOperationItemMarkPowerPointing.Find() != FileFindResult.Successful)
    /// {
    ///     //错误处理
    ///     throw new Exception("导出失败");
    /// }
    /// var chart = fileOperationItemMarkPowerPointing.TotalCharts[1];
    /// if (chart == null)
    /// {
    ///     //错误处理
    ///     return;
    /// }
    /// chart.PropertyPairs = new List&lt;ItemOperationChart.Component.PropertyPair&gt;
    /// {
    ///     new ItemOperationChart.Component.PropertyPair
    ///     {
    ///         Name = ChartFieldNames.SheetName,
    ///         Value = "sheet1.xls"
    ///     }
    /// };
    /// fileOperationItemMarkPowerPointing.SaveFileCopy();
    /// </code>
    /// </example>
    public partial class PptParseParamOfChartCom : AbstractPptParseParamOfChart
    {
        public const string StringSplitConst = ",";
    }
}
