using System;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 字符串工具，参数与数字的解析同ScoringConst
    /// </summary>
    public class StringUtils
    {
        public static int SetFindParam(string strSrc)
        {
            return ScoringConst.SetFindParam(strSrc);
        }

        public static bool IsNumberic(string strSrc)
        {
            return ScoringConst.IsNumeric(strSrc);
        }

        public static bool IsInteger(string strSrc)
        {
            return int.TryParse(strSrc, out _);
        }

        /// <summary>
        /// 两个数字字符串在精度ScoringConst.Precision内相等
        /// </summary>
        public static bool IsEqualOfNumberic(string value1, string value2)
        {
            if (!IsNumberic(value1) || !IsNumberic(value2))
            {
                return false;
            }
            return Math.Abs(double.Parse(value1) - double.Parse(value2)) < ScoringConst.Precision;
        }
    }
}
