using Microsoft.Office.Core;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        /// <summary>
        /// 取文档InlineShapes中第chartNum个图表（从1开始），没有则返回null
        /// </summary>
        private object GetChart(Microsoft.Office.Interop.Word._Document pDoc, int chartNum)
        {
            int count = 0;
            foreach (dynamic inlineShape in pDoc.InlineShapes)
            {
                if ((MsoTriState)inlineShape.HasChart != MsoTriState.msoTrue)
                {
                    continue;
                }
                count++;
                if (count == chartNum)
                {
                    return inlineShape.Chart;
                }
            }
            return null;
        }
    }
}
