/*
 * Defines the rules for list-valued extension attributes: optional minimum and maximum entry
 * counts, and an optional reference list that entries must come from. It also sets the row
 * separator used to flatten a list into one string. CompressValueToString joins entries with
 * RowSplitor, and TryGenerateValueFromCompressString splits them back. VerifyValue checks the
 * counts first and then reference membership. VerifyString and ParseValueFromString chain parsing
 * with verification, and Clone copies every setting into a new instance.
 */
namespace SYNETOR.QB.DomainModel
{
    using Newtonsoft.Json;
    using System.Linq;

    public sealed class ExtListType : IExtType, System.ICloneable
    {
        private const string DefaultColumnSplitor = "#";
        private const string DefaultRowSplitor = "\n";
        public string Name { get; set; }
        public int? MinCount { get; set; }
        public int? MaxCount { get; set; }
        public bool RefContainsHeader { get; set; }
        public string ListRef { get; set; }
        private string columnSplitor = DefaultColumnSplitor;
        private string rowSplitor = DefaultRowSplitor;
        public string ColumnSplitor
        {
            get { return columnSplitor; }
            set { columnSplitor = value; }
        }
        public string RowSplitor
        {
            get { return rowSplitor; }
            set { rowSplitor = value; }
        }

        public ExtListType()
            : this(null)
        {
        }
        public ExtListType(string name)
        {
            this.Name = name;
        }

        public string Type
        {
            get { return "列表"; }
        }

        /// <summary>
        /// Only one branch applies. With both bounds set, for example MinCount 1 and MaxCount 3,
        /// the prompt shows 1~3. With one bound it names just that limit, and with neither it is
        /// empty.
        /// </summary>
        public string GetPrompt()
        {
            string prompt = string.Empty;
            if (this.MaxCount.HasValue && this.MinCount.HasValue)
            {
                prompt += "条目数量" + this.MinCount.Value + "~" + this.MaxCount.Value;
            }
            else if (this.MaxCount.HasValue)
            {
                prompt += (prompt.Length > 0 ? ";" : string.Empty) + "最大条目数量" + this.MaxCount.Value;
            }
            else if (this.MinCount.HasValue)
            {
                prompt += (prompt.Length > 0 ? ";" : string.Empty) + "最小条目数量" + this.MinCount.Value;
            }
            return prompt;
        }

        /// <summary>
        /// Null or empty values give "". Null entries become "" before joining, so ["a", null, "b"]
        /// with the default "\n" gives "a\n\nb".
        /// </summary>
        public string CompressValueToString(ExtListValue value)
        {
            if (IsValueEmpty(value))
            {
                return string.Empty;
            }
            return string.Join(this.RowSplitor, value.InnerValue.Select(x => x ?? string.Empty).ToArray());
        }
        public ExtListValue CreateEmptyValue()
        {
            return new ExtListValue();
        }
        public bool IsValueEmpty(ExtListValue value)
        {
            return value == null || value.InnerValue == null || value.InnerValue.Count == 0;
        }
        public bool TryGenerateValueFromCompressString(string valueCompressString, out ExtListValue value)
        {
            value = null;
            // Null input fails, while an empty string succeeds as an empty list.
            if (valueCompressString == null)
            {
                return false;
            }
            if (valueCompressString.Length == 0)
            {
                value = this.CreateEmptyValue();
                return true;
            }
            // Empty rows are dropped, so "a\n\nb\n" parses to ["a", "b"]. A flattened list that
            // held empty entries therefore comes back shorter.
            var array = valueCompressString.Split(new string[] { this.RowSplitor }, System.StringSplitOptions.RemoveEmptyEntries);
            var v = this.CreateEmptyValue();
            // If the input holds only separators, for example "\n", nothing survives the split and
            // the whole input becomes the single entry.
            if (array.Length > 0)
            {
                foreach (var item in array)
                {
                    v.InnerValue.Add(item);
                }
            }
            else
            {
                v.InnerValue.Add(valueCompressString);
            }
            value = v;
            return true;
        }
        public bool VerifyValue(ExtListValue value, out string verifyMsg)
        {
            verifyMsg = string.Empty;
            // Null or empty values count as 0 entries. With MinCount 2, ["a"] fails with the
            // minimum message.
            if (MinCount.HasValue)
            {
                var realCount = IsValueEmpty(value) ? 0 : value.InnerValue.Count;
                if (realCount < MinCount.Value)
                {
                    verifyMsg = string.Format("错误:属性值条目数量低于最小值:{0}。", MinCount.Value);
                    return false;
                }
            }
            if (MaxCount.HasValue)
            {
                var realCount = IsValueEmpty(value) ? 0 : value.InnerValue.Count;
                if (realCount > MaxCount.Value)
                {
                    verifyMsg = string.Format("错误:属性值条目数量超出最大值:{0}。", MaxCount.Value);
                    return false;
                }
            }
            // The reference text is split by the same row separator, and with RefContainsHeader
            // its first row is skipped. So ListRef "Name\nA\nB" allows only A and B, and an entry
            // "C" in second place fails reporting position 2. Value must be non-null here because
            // its entries are read directly.
            if (ListRef != null && ListRef.Length > 0)
            {
                var refArray = ListRef.Split(new string[] { rowSplitor }, System.StringSplitOptions.RemoveEmptyEntries);
                if (RefContainsHeader)
                {
                    refArray = refArray.Skip(1).ToArray();
                }
                var index = 0;
                foreach (var item in value.InnerValue)
                {
                    if (refArray.Contains(item) == false)
                    {
                        verifyMsg = string.Format("错误:属性值第{0}个元素不在参照之中。", index + 1);
                        return false;
                    }
                    index++;
                }
                return true;
            }
            return true;
        }
        public object Clone()
        {
            return new ExtListType(this.Name)
            {
                MinCount = this.MinCount,
                MaxCount = this.MaxCount,
                ListRef = this.ListRef,
                RefContainsHeader = this.RefContainsHeader,
                RowSplitor = this.RowSplitor,
                ColumnSplitor = this.ColumnSplitor
            };
        }

        /// <summary>
        /// Compares the flattened strings ordinally, so a null value and an empty list compare
        /// equal.
        /// </summary>
        public int CompareTwoValue(ExtListValue v1, ExtListValue v2)
        {
            var str1 = CompressValueToString(v1);
            var str2 = CompressValueToString(v2);
            return string.Compare(str1, str2, System.StringComparison.Ordinal);
        }

        public bool VerifyString(string str, out string verifyMsg)
        {
            verifyMsg = string.Empty;
            ExtListValue value = null;
            if (false == TryGenerateValueFromCompressString(str, out value))
            {
                verifyMsg = "无法识别的字符格式";
                return false;
            }
            return VerifyValue(value, out verifyMsg);
        }
        /// <summary>
        /// Returns null when parsing fails, or when verify is true and verification fails. With
        /// verify false, a parsed value is returned unchecked.
        /// </summary>
        public IExtValue ParseValueFromString(string str, bool verify = false)
        {
            ExtListValue value;
            if (TryGenerateValueFromCompressString(str, out value) && verify)
            {
                string verifyMsg;
                if (false == VerifyValue(value, out verifyMsg))
                {
                    value = null;
                }
            }
            return value;
        }
    }
}
