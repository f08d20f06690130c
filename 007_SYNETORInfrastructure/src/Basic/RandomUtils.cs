/*
 * Random strings.
 */
using System;
using System.Text;

namespace SYNETOR.Infrastructure.Basic
{
    public static class RandomUtils
    {
        private const string NumberAndUpperLetter = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// 由数字和大写字母组成的随机字符串
        /// </summary>
        public static string GetStringWithNumberAndUpperLetter(int length)
        {
            var sb = new StringBuilder(length);
            lock (Rnd)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(NumberAndUpperLetter[Rnd.Next(NumberAndUpperLetter.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
