/*
 * Converts a length in points to centimetres.
 */
using System;

namespace TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon
{
    public class MsOfficeConvert
    {
        private const double BTOCM = 28.35;

        /// <summary>
        /// 磅转换为厘米
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static double PToCm(float src)
        {
            // 72 / 28.35 = 2.5397, which rounds to 2.54, with midpoints rounding away from zero.
            return Math.Round(src / BTOCM, 2, MidpointRounding.AwayFromZero);
        }

    }
}
