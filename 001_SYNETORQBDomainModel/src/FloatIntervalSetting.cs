/*
 * Holds an optional float range, read from and written as text in the form "lower~upper".
 * ContainValue accepts values that lie outside a set bound by at most a tiny tolerance.
 */
namespace SYNETOR.QB.DomainModel
{
    using System;

    /// <summary>
    /// 小数类型区间设置
    /// </summary>
    public class FloatIntervalSetting
    {
        private const float _minResolution = 0.000000001f;

        /// <summary>
        /// A private property that Json.NET still reads and writes because of the JsonProperty
        /// attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty] float? UpperBound { get; set; }

        [Newtonsoft.Json.JsonProperty] float? LowerBound { get; set; }

        public bool ContainValue(float value)
        {
            if (UpperBound != null && value - UpperBound > _minResolution)
            {
                return false;
            }

            if (LowerBound != null && LowerBound - value > _minResolution)
            {
                return false;
            }

            return true;
        }

        public static FloatIntervalSetting CreateFromString(string str)
        {
            var ret = new FloatIntervalSetting();
            if (string.IsNullOrWhiteSpace(str))
                return ret;

            // "1.5~3" sets both bounds. "5" sets only the lower bound. "~3" sets only the upper
            // bound. "1~2~3" uses the first and the last pieces.
            var numsArr = str.Split("~".ToCharArray());
            if (numsArr.Length == 0)
                return ret;

            float lb;
            if (float.TryParse(numsArr[0].Trim(), out lb))
            {
                ret.LowerBound = lb;
            }

            float ub;
            if (numsArr.Length > 1 && float.TryParse(numsArr[numsArr.Length - 1].Trim(), out ub))
            {
                ret.UpperBound = ub;
            }

            return ret;
        }

        public override string ToString()
        {
            if (LowerBound == null && UpperBound == null) return string.Empty;

            // A missing bound prints as empty, for example "~3", which CreateFromString reads back
            // the same way.
            return $"{LowerBound}~{UpperBound}";
        }
    }
}
