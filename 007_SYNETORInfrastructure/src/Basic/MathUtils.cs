/*
 * Generic range helpers plus single hex-digit conversions. DivideRange splits a range into count
 * consecutive pieces of equal width, using arithmetic delegates that OperatorFactory supplies for
 * T and ConvertUtils for the counters.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Reflection;

namespace SYNETOR.Infrastructure.Basic
{
    public static class MathUtils
    {
        public static bool InRange<T>(T value, T start, T end) where T : struct, IComparable<T>
        {
            var range = new Range<T>(start, end);
            return range.InRange(value);
        }

        public static List<Range<T>> DivideRange<T>(Range<T> range, int count) where T : struct, IComparable<T>
        {
            var add = OperatorFactory.GetAdd<T>();
            var sub = OperatorFactory.GetSubtract<T>();
            var div = OperatorFactory.GetDivide<T>();
            var mul = OperatorFactory.GetMultiply<T>();
            var diff = sub(range.End, range.Start);
            // The width is (End − Start) / count in T's arithmetic.
            var interval = div(diff, ConvertUtils.ConvertOrCast<T>(count));
            var res = new List<Range<T>>(count);
            for (var i = 0; i < count; i++)
            {
                var curStep = mul(interval, ConvertUtils.ConvertOrCast<T>(i));
                var curStart = add(curStep, range.Start);
                // Piece i runs from Start + i·w to Start + (i+1)·w (the last one to End), so neighbours share an
                // endpoint; splitting 0.0..10.0 into 4 gives 0–2.5, 2.5–5, 5–7.5 and 7.5–10.
                var curEnd = i == count - 1 ? range.End : add(mul(interval, ConvertUtils.ConvertOrCast<T>(i + 1)), range.Start);
                var curRange = new Range<T>(curStart, curEnd);
                res.Add(curRange);
            }
            return res;
        }

        /// <summary>
        /// Meant for 0–15; values 10–15 map to lowercase 'a'–'f', so 11 becomes 'b'.
        /// </summary>
        public static char IntToHex(int n)
        {
            if (n <= 9) return (char)(n + 48);
            return (char)(n - 10 + 97);
        }

        /// <summary>
        /// Accepts either letter case and returns −1 for any other character, so callers can detect
        /// invalid digits.
        /// </summary>
        public static int HexToInt(char h)
        {
            if ((h >= '0') && (h <= '9')) return h - 48;
            if ((h >= 'a') && (h <= 'f')) return h - 97 + 10;
            if ((h >= 'A') && (h <= 'F')) return h - 65 + 10;
            return -1;
        }
    }
}
