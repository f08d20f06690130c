/*
 * String helpers used when comparing candidates' text: null/empty and all-digit checks,
 * full-width to half-width conversion, removing punctuation and symbols, removing all whitespace,
 * collapsing each whitespace run into one blank, and HTML to plain text.
 */
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace SYNETOR.Infrastructure.Text
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 是否全部由数字 0-9 组成（空串不是）
        /// </summary>
        public static bool IsPureNumber(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (var c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        public static string IgnoreFullWidth(this string str)
        {
            var chars = str.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '\u3000')
                {
                    chars[i] = ' ';
                }
                else if (chars[i] >= '\uFF01' && chars[i] <= '\uFF5E')
                {
                    chars[i] = (char)(chars[i] - 0xFEE0);
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// 去除所有符号（标点与符号字符）
        /// </summary>
        public static string NoPunctuation(this string str)
        {
            var sb = new StringBuilder(str.Length);
            foreach (var c in str)
            {
                if (!char.IsPunctuation(c) && !char.IsSymbol(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 去除所有空白
        /// </summary>
        public static string RemoveWhitespace(this string str)
        {
            return Regex.Replace(str, @"\s+", "");
        }

        /// <summary>
        /// 多个连续的空白变为一个空格
        /// </summary>
        public static string OnlyOneWhitespace(this string str)
        {
            return Regex.Replace(str, @"\s+", " ");
        }

        /// <summary>
        /// HTML 转为纯文本
        /// </summary>
        public static string ToHtmlPlainText(this string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            return HtmlUtils.GetPlainText(doc);
        }
    }
}
