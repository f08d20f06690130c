/*
 * Parses a range expression of the form "begin-end" into two doubles and explains any failure
 * through msg.
 */
namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 区间计算表达式
    /// </summary>
    public class BetweenValue
    {
        public double Begin { get; set; }
        public double End { get; set; }
        /// <summary>
        /// Begin and End are assigned only on success; on any failure they keep their previous
        /// values and the method returns false.
        /// </summary>
        public bool ParseValue(string strSrc, out string msg)
        {
            bool result = false;
            msg = string.Empty;
            if (string.IsNullOrEmpty(strSrc) || strSrc.Trim().Length < 3)
            {
                msg = "不是有效的区间表达式！";
                return result;
            }
            strSrc = strSrc.Trim();
            // The search starts at index 1, so a leading minus belongs to Begin: "-5-10" splits
            // into -5 and 10. "3--2" gives 3 and -2 and fails, because Begin must be strictly
            // below End.
            int index = strSrc.IndexOf('-', 1);
            if (index == -1)
            {
                msg = "不是有效的区间表达式！";
                return result;
            }
            bool ret1 = double.TryParse(strSrc.Substring(0, index), out var valueBegin);
            bool ret2 = double.TryParse(strSrc.Substring(index + 1), out var valueEnd);
            if (ret1 && ret2)
            {
                if (valueBegin >= valueEnd)
                {
                    msg = "区间上限必须大于下限！";
                }
                else
                {
                    Begin = valueBegin;
                    End = valueEnd;
                    result = true;
                }
            }
            else
            {
                msg = "区间表达式区间不能解析成数字！";
            }
            return result;
        }
    }
}
