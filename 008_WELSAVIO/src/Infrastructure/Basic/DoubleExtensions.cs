using System;

namespace WELSAVIO.Infrastructure.Basic
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// 保留 digits 位小数（四舍五入），去掉分数累加产生的浮点误差
        /// </summary>
        public static double Sub(this double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
