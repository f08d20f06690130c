/*
 * Arbitrary-length non-negative decimal integer stored as one digit per byte, least significant
 * digit first. Values come from a long or a digit string, either directly or by implicit
 * conversion. Numbers are added with schoolbook carrying and printed by reversing the digits back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SYNETOR.Infrastructure.Text;

namespace SYNETOR.Infrastructure.Basic
{
    public sealed class HugeInteger
    {
        /// <summary>
        /// Index 0 is the units digit; "123" is held as 3, 2, 1.
        /// </summary>
        private readonly IList<byte> bits;

        public int Length { get { return bits.Count; } }

        public HugeInteger()
        {
            bits = new List<byte>();
        }

        /// <summary>
        /// Treats positions past the end as 0, so operands of different lengths can be added digit
        /// by digit.
        /// </summary>
        public byte ForceGet(uint step)
        {
            return step < Length ? bits[(int)step] : (byte)0;
        }

        public override string ToString()
        {
            return ToString(0);
        }

        public string ToString(int minLength)
        {
            // Each digit is prepended, so output is most significant first. Parse(0) stores no
            // digits and prints as an empty string; ToString(1) pads it to "0".
            var res = bits.Aggregate(
                string.Empty, 
                (agg, bit) => bit.ToString(CultureInfo.InvariantCulture) + agg);
            return res.Length >= minLength ? res : res.PadLeft(minLength, '0');
        }

        public static HugeInteger operator +(HugeInteger a, HugeInteger b)
        {
            int carryFlag = 0;
            var c = new HugeInteger();
            // The loop runs while either operand has digits or a carry is pending. For 95 + 7:
            // 5+7=12 gives digit 2 carry 1; 9+0+1=10 gives digit 0 carry 1; then the carry alone
            // gives 1, which is 102.
            for (uint i = 0; i < a.Length || i < b.Length || carryFlag != 0; i++)
            {
                var step = a.ForceGet(i) + b.ForceGet(i) + carryFlag;
                c.bits.Add((byte)(step%10));
                carryFlag = step > 9 ? 1 : 0;
            }
            return c;
        }

        public static implicit operator HugeInteger(string val)
        {
            return Parse(val);
        }

        public static implicit operator HugeInteger(long val)
        {
            return Parse(val);
        }

        public static HugeInteger Parse(long raw)
        {
            var res = new HugeInteger();
            // Peels off the units digit on each pass until the value reaches zero.
            for (; raw != 0; raw /= 10)
                res.bits.Add((byte)(raw % 10));
            return res;
        }

        public static HugeInteger Parse(string raw)
        {
            var res = new HugeInteger();
            if (!raw.IsPureNumber())
            {
                throw new ArgumentOutOfRangeException("raw");
            }
            // Walks the string from its last character, so the units digit is stored first.
            for (var i = raw.Length-1; i >= 0; --i)
            {
                var cur = byte.Parse(raw.Substring(i, 1));
                res.bits.Add(cur);
            }
            return res;
        }
    }
}
