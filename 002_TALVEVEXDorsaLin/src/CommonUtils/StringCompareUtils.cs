using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 考生作答与标准答案的比较：比较方式见ScoringConst.Compare_*，值类型见ScoringConst.ValueType_*
    /// </summary>
    public class StringCompareUtils
    {
        private static readonly string[] OperNames = { "等于", "大于", "大于等于", "小于", "小于等于", "不等于", "包含", "不包含", "范围" };

        /// <summary>
        /// 考生作答与标准答案比较；标准答案有多个时，满足其中之一即匹配（不等于、不包含须对每个都成立）
        /// </summary>
        public static CompareResultInfo IsEqualStdAnswer(StringOperatorParams op, string ksAnswer, IStdAnswer stdAnswer)
        {
            StringBuilder sb = new StringBuilder();
            List<string> stdLst = GetStdAnswers(stdAnswer);
            bool result = IsNegative(op.OperType)
                ? stdLst.All(std => Compare(op, op.OperType, ksAnswer, std, sb))
                : stdLst.Any(std => Compare(op, op.OperType, ksAnswer, std, sb));
            return BuildResult(op.OperType, result, sb);
        }

        /// <summary>
        /// 列表作答与标准答案比较：包含/不包含按列表项判断，其它比较方式逐项比较且项数须相同；
        /// 单个标准答案按ScoringConst.StringSplitConst分成列表
        /// </summary>
        public static CompareResultInfo IsEqualStdAnswerLst(StringOperatorParams op, KsAnswerOfStringList ksAnswer, IStdAnswer stdAnswer)
        {
            StringBuilder sb = new StringBuilder();
            List<string> ksLst = ksAnswer.LstResult ?? new List<string>();
            List<string> stdLst = stdAnswer is StringListStdAnswer
                ? GetStdAnswers(stdAnswer)
                : GetStdAnswers(stdAnswer).SelectMany(p => p.Split(new[] { ScoringConst.StringSplitConst }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            bool result;
            if (op.OperType == ScoringConst.Compare_Contains || op.OperType == ScoringConst.Compare_NotContains)
            {
                int found = stdLst.Count(std => ksLst.Any(ks => Compare(op, ScoringConst.Compare_Equal, ks, std, sb)));
                result = op.OperType == ScoringConst.Compare_Contains ? found == stdLst.Count : found == 0;
            }
            else
            {
                int oper = op.OperType == ScoringConst.Compare_NotEqual ? ScoringConst.Compare_Equal : op.OperType;
                bool all = ksLst.Count == stdLst.Count && ksLst.Select((ks, i) => Compare(op, oper, ks, stdLst[i], sb)).All(p => p);
                result = op.OperType == ScoringConst.Compare_NotEqual ? !all : all;
            }
            return BuildResult(op.OperType, result, sb);
        }

        /// <summary>
        /// 源字符串是否包含要查找的字符串
        /// </summary>
        public static bool IsContainsString(string strSrc, string strFind)
        {
            return !string.IsNullOrEmpty(strSrc) && strFind != null && strSrc.Contains(strFind);
        }

        private static bool IsNegative(int oper)
        {
            return oper == ScoringConst.Compare_NotEqual || oper == ScoringConst.Compare_NotContains;
        }

        private static CompareResultInfo BuildResult(int oper, bool result, StringBuilder sb)
        {
            string operName = oper >= 0 && oper < OperNames.Length ? OperNames[oper] : oper.ToString();
            sb.Append("比较方式：'" + operName + "'，比较结果：" + (result ? "'匹配'" : "'不匹配'") + "\r\n");
            return new CompareResultInfo { Result = result, CompareDetails = sb.ToString() };
        }

        private static List<string> GetStdAnswers(IStdAnswer stdAnswer)
        {
            if (stdAnswer is StringListStdAnswer lstAnswer)
            {
                return lstAnswer.StdAnswerLst;
            }
            if (stdAnswer is OfficeStdAnswer officeAnswer)
            {
                return new List<string> { officeAnswer.StdAnswerText ?? string.Empty };
            }
            if (stdAnswer is KeyPairStdAnswer pairAnswer)
            {
                return new List<string> { pairAnswer.ValueStdAns ?? string.Empty };
            }
            return new List<string> { stdAnswer.GetStdAnswerToString() };
        }

        private static bool Compare(StringOperatorParams op, int oper, string ks, string std, StringBuilder sb)
        {
            ks = ks ?? string.Empty;
            std = std ?? string.Empty;
            if (op.IsTrueOrFalseToInt != 0)
            {
                ks = TrueOrFalseToInt(ks);
                std = TrueOrFalseToInt(std);
            }

            if (oper == ScoringConst.Compare_Contains || oper == ScoringConst.Compare_NotContains)
            {
                bool contains = Normalize(op, ks).Contains(Normalize(op, std));
                return oper == ScoringConst.Compare_Contains ? contains : !contains;
            }
            if (oper == ScoringConst.Compare_Between)
            {
                BetweenValue between = new BetweenValue();
                if (!between.ParseValue(std, out string msg))
                {
                    sb.Append(msg + "\r\n");
                    return false;
                }
                if (!double.TryParse(ks.Trim(), out double value))
                {
                    sb.Append("考生作答'" + ks + "'不能解析成数字！\r\n");
                    return false;
                }
                return value >= between.Begin && value <= between.End;
            }
            if (oper < ScoringConst.Compare_Equal || oper > ScoringConst.Compare_NotEqual)
            {
                sb.Append("不支持的比较方式'" + oper + "'！\r\n");
                return false;
            }

            int cmp;
            if (op.ValueType == ScoringConst.ValueType_Int || op.ValueType == ScoringConst.ValueType_Double)
            {
                if (!double.TryParse(ks.Trim(), out double ksValue) || !double.TryParse(std.Trim(), out double stdValue))
                {
                    sb.Append("考生作答'" + ks + "'或标准答案'" + std + "'不能解析成数字！\r\n");
                    return false;
                }
                cmp = op.ValueType == ScoringConst.ValueType_Double && Math.Abs(ksValue - stdValue) < ScoringConst.Precision
                    ? 0
                    : ksValue.CompareTo(stdValue);
            }
            else if (op.ValueType == ScoringConst.ValueType_Bool)
            {
                bool? ksBool = ParseBool(ks);
                bool? stdBool = ParseBool(std);
                if (ksBool == null || stdBool == null)
                {
                    sb.Append("考生作答'" + ks + "'或标准答案'" + std + "'不是布尔值！\r\n");
                    return false;
                }
                if (oper != ScoringConst.Compare_Equal && oper != ScoringConst.Compare_NotEqual)
                {
                    sb.Append("布尔值只能比较等于或不等于！\r\n");
                    return false;
                }
                cmp = ksBool == stdBool ? 0 : 1;
            }
            else
            {
                string ksStr = Normalize(op, ks);
                string stdStr = Normalize(op, std);
                cmp = op.IsVfpAbbreviatedKeyWord && IsVfpAbbreviatedEqual(ksStr, stdStr) ? 0 : string.CompareOrdinal(ksStr, stdStr);
            }

            switch (oper)
            {
                case ScoringConst.Compare_Equal: return cmp == 0;
                case ScoringConst.Compare_Grt: return cmp > 0;
                case ScoringConst.Compare_GrtEqual: return cmp >= 0;
                case ScoringConst.Compare_Less: return cmp < 0;
                case ScoringConst.Compare_LessEqual: return cmp <= 0;
                default: return cmp != 0;
            }
        }

        /// <summary>
        /// 按操作参数处理字符串：引号、标点、空白和大小写
        /// </summary>
        private static string Normalize(StringOperatorParams op, string str)
        {
            if (op.IgnoreQuotesCase)
            {
                str = str.Replace('“', '"').Replace('”', '"').Replace('‘', '\'').Replace('’', '\'');
            }
            if (op.IgnorePunctuations)
            {
                if (!string.IsNullOrEmpty(op.IgnorePuncWordStrings))
                {
                    foreach (string word in op.IgnorePuncWordStrings.Split(new[] { ScoringConst.StringSplitConst }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        str = str.Replace(word, string.Empty);
                    }
                }
                str = string.IsNullOrEmpty(op.IgnorePuncStrings)
                    ? new string(str.Where(c => !char.IsPunctuation(c)).ToArray())
                    : new string(str.Where(c => op.IgnorePuncStrings.IndexOf(c) < 0).ToArray());
            }
            if (op.IgnoreAllBlanks)
            {
                str = new string(str.Where(c => !char.IsWhiteSpace(c)).ToArray());
            }
            return op.CaseSensitive ? str : str.ToUpperInvariant();
        }

        /// <summary>
        /// VFP关键字可只写前4个字母：逐词比较，较长的词以较短的词（至少4个字母）开头即相等
        /// </summary>
        private static bool IsVfpAbbreviatedEqual(string ks, string std)
        {
            string[] ksWords = ks.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string[] stdWords = std.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (ksWords.Length != stdWords.Length)
            {
                return false;
            }
            for (int i = 0; i < ksWords.Length; i++)
            {
                string shortWord = ksWords[i].Length <= stdWords[i].Length ? ksWords[i] : stdWords[i];
                string longWord = ksWords[i].Length <= stdWords[i].Length ? stdWords[i] : ksWords[i];
                if (!longWord.Equals(shortWord) && (shortWord.Length < 4 || !longWord.StartsWith(shortWord, StringComparison.Ordinal)))
                {
                    return false;
                }
            }
            return true;
        }

        private static string TrueOrFalseToInt(string str)
        {
            if (ScoringConst.Result_True.Equals(str.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return "1";
            }
            if (ScoringConst.Result_False.Equals(str.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return "0";
            }
            return str;
        }

        private static bool? ParseBool(string str)
        {
            string value = TrueOrFalseToInt(str).Trim();
            if (value == "1" || value == "-1")
            {
                return true;
            }
            if (value == "0")
            {
                return false;
            }
            return null;
        }
    }
}
