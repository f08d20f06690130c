/*
 * Carries the outcome of one answer comparison: a match flag and explanatory text that the scoring
 * rules append to their scoring details.
 */
using TALVEVEX.DorsaLin.Log;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.ScoringRule;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer;
namespace TALVEVEX.DorsaLin.CommonUtils
{
    public class CompareResultInfo
    {
        public bool Result { get; set; }//true表示匹配；false不匹配

        public string CompareDetails { get; set; }
    }
}
