/*
 * Decides from a scoring detail string whether a mark group counts as correct.
 */
using System;
using System.Linq;
using TALVEVEX.DorsaLin.DorsaLinRule;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    public class OfficeScoringUtils
    {
        private const string ScoreIsZero = "得分为：0";

        /// <summary>
        /// 主要是判断MarkGroup是否为正确，如果为正确则返回true
        /// </summary>
        public static bool IsRight(string detailInfo)
        {
            detailInfo = detailInfo ?? string.Empty;
            // The result is false if either 【错误:…】 marker appears, or if the text holds both
            // ScoreIsZero and 【错误】. Null or empty text gives true.
            bool flag = !((string.IsNullOrEmpty(detailInfo) || !detailInfo.Contains(ScoreIsZero) || !detailInfo.Contains("【错误】")) && (!detailInfo.Contains("【错误:其中一条不满足评分规则】"))) || detailInfo.Contains("【错误:任意规则都不满足】");

            return !flag;
        }

    }
}
