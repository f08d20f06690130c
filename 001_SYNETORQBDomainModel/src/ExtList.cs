/*
 * Holds a list-valued extension attribute: the ExtListType that supplies emptiness, validation,
 * compression and parsing rules, plus the current ExtListValue. Setters either store a value
 * object by reference or build a fresh one from strings. The read methods return the entries
 * either as one compressed string or as an array.
 */
namespace SYNETOR.QB.DomainModel
{
    using System.Linq;

    public sealed class ExtList : IExt
    {
        private ExtListValue value;

        public ExtListType Type { get; private set; }
        public ExtList(ExtListType type, ExtListValue value = null)
        {
            this.Type = type;
            if (value == null)
            {
                this.SetValue(Type.CreateEmptyValue());
            }
            else
            {
                this.SetValue(value);
            }
        }
        /// <summary>
        /// Unlike the ExtChar string constructor, this one copies the array entry by entry into a
        /// fresh value instead of parsing it.
        /// </summary>
        public ExtList(ExtListType type, string[] strs)
        {
            this.Type = type;
            this.SetValue(strs);
        }
        public bool HasValue
        {
            get
            {
                return !Type.IsValueEmpty(this.value);
            }
        }
        public void ApplyType(ExtListType type)
        {
            this.Type = type;
        }

        public void SetValue(ExtListValue value)
        {
            this.value = value;
        }

        /// <summary>
        /// Always starts from a new empty value. A null or empty array gives an empty list, and
        /// null entries are kept as entries.
        /// </summary>
        public void SetValue(params string[] strs)
        {
            var value = Type.CreateEmptyValue();
            if (strs != null && strs.Length > 0)
            {
                foreach (var item in strs)
                {
                    value.InnerValue.Add(item);
                }
            }
            this.SetValue(value);
        }
        public void CleanValue()
        {
            this.SetValue(Type.CreateEmptyValue());
        }
        public string TakeValueAsString()
        {
            return this.Type.CompressValueToString(this.value);
        }

        /// <summary>
        /// Returns a new array in both cases, so changing it doesn't touch the stored list.
        /// </summary>
        public string[] GetValueInnerStrs()
        {
            if (false == this.HasValue)
            {
                return new string[] { };
            }
            return this.value.InnerValue.ToArray();
        }

        public bool VerifyValue(out string verifyMsg)
        {
            return this.Type.VerifyValue(this.value, out verifyMsg);
        }
        /// <summary>
        /// A failed parse leaves the current value unchanged.
        /// </summary>
        public bool TrySetValue(string str)
        {
            ExtListValue value = null;
            if (Type.TryGenerateValueFromCompressString(str, out value))
            {
                this.SetValue(value);
                return true;
            }
            return false;
        }
        public string GetTypeName()
        {
            return this.Type.Name;
        }

        public string GetTypePrompt()
        {
            return this.Type.GetPrompt();
        }

        public IExt Clone()
        {
            return new ExtList(this.Type.Clone() as ExtListType, this.value == null ? null : this.value.Clone());
        }

        public IExtType GetExtType()
        {
            return this.Type;
        }
    }
}
