/*
 * Holds an optional integer interval whose ends may each be open or closed, and tests whether a
 * value lies inside it. The bounds are private properties marked for Json.NET, so in the code
 * shown they are set only through JSON deserialization.
 */
namespace SYNETOR.QB.DomainModel.Mark
{
    public class IntIntervalSetting
    {
        /// <summary>
        /// 区间上限
        /// </summary>
        [Newtonsoft.Json.JsonProperty] private int? UpperBound
        {
            get;
            set;
        }

        /// <summary>
        /// 是否包含上限
        /// </summary>
        [Newtonsoft.Json.JsonProperty] private bool ContainUpper
        {
            get;
            set;
        }
        /// <summary>
        /// 区间下限
        /// </summary>
        [Newtonsoft.Json.JsonProperty] private int? LowerBound
        {
            get;
            set;
        }
        /// <summary>
        /// 是否包含下限
        /// </summary>
        [Newtonsoft.Json.JsonProperty] private bool ContainLower
        {
            get;
            set;
        }

        /// <summary>
        /// A null bound sets no limit on its side, so with both bounds null every value is
        /// accepted. Example: LowerBound 60 with ContainLower true and UpperBound 80 with
        /// ContainUpper false accepts 60 and 79 but rejects 59 and 80.
        /// </summary>
        public bool ContainValue(int value)
        {
            if (this.UpperBound != null)
            {
                if (this.ContainUpper)
                {
                    if (value > this.UpperBound)
                    {
                        return false;
                    }
                }
                else
                {
                    if (value >= this.UpperBound)
                    {
                        return false;
                    }
                }
            }
            if (this.LowerBound != null)
            {
                if (this.ContainLower)
                {
                    if (value < this.LowerBound)
                    {
                        return false;
                    }
                }
                else
                {
                    if (value <= this.LowerBound)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public override string ToString()
        {
            // With only one bound set, the missing side prints empty, e.g. "60~". Whether an end
            // is inclusive is not shown.
            if (LowerBound == null && UpperBound == null) return string.Empty;

            return $"{LowerBound}~{UpperBound}";
        }
    }
}
