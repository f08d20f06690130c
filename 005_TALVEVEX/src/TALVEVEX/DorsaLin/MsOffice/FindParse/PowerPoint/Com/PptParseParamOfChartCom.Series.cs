using System;
using System.Text;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.PptParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    public partial class PptParseParamOfChartCom : AbstractPptParseParamOfChart
    {
        private ILogger log = LoggerClient.GetLogger("PptParseParamOfChartCom");

        /// <summary>
        /// 系列的值，以逗号连接（数值保留两位小数）
        /// </summary>
        private string GetSeriesValues(Microsoft.Office.Interop.PowerPoint.Series series)
        {
            return JoinSeriesItems(((dynamic)series).Values as Array);
        }

        /// <summary>
        /// 系列的X轴（分类）值，以逗号连接（数值保留两位小数）
        /// </summary>
        private string GetSeriesXValues(Microsoft.Office.Interop.PowerPoint.Series series)
        {
            return JoinSeriesItems(((dynamic)series).XValues as Array);
        }

        private static string JoinSeriesItems(Array items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in items)
            {
                if (item != null)
                {
                    ScoringConst.JoinToString(sb, item);
                }
            }
            return ScoringConst.RemoveLastSplitChar(sb.ToString());
        }
    }
}
