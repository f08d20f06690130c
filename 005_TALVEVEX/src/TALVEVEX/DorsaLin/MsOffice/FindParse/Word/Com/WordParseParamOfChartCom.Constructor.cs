/*
 * Chart variant of the Word parse parameters for the Word automation path: it adds only a logger
 * and an empty constructor, so every setting and result comes from AbstractWordParseParamOfChart.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.Log;
using Word = Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.RuleBase;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using Microsoft.Office.Core;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfChartCom : AbstractWordParseParamOfChart
    {
        /// <summary>
        /// Each instance asks LoggerClient for its logger under a fixed name when it is created.
        /// </summary>
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfChartCom");

        public WordParseParamOfChartCom()
        {

        }
    }
}
