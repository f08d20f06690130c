/*
 * Holds a text extension attribute value together with its ExtCharType, which decides emptiness,
 * validation, string compression and parsing. Nearly every member forwards to the type along with
 * the stored ExtCharValue. Swapping the type through ApplyType therefore changes how the same
 * value is checked and serialized.
 */
namespace SYNETOR.QB.DomainModel
{
    public sealed class ExtChar : IExt
    {
        private ExtCharValue value;

        public ExtCharType Type { get; private set; }
        /// <summary>
        /// A null value is replaced by the type's empty value, so the field holds that empty value
        /// after construction.
        /// </summary>
        public ExtChar(ExtCharType type, ExtCharValue value = null)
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
        /// The compressed string is stored directly as InnerValue, without going through the type's
        /// TryGenerateValueFromCompressString parsing.
        /// </summary>
        public ExtChar(ExtCharType type, string valueCompressString)
        {
            this.Type = type;
            this.SetValue(valueCompressString);
        }
        public bool HasValue
        {
            get
            {
                return !Type.IsValueEmpty(this.value);
            }
        }
        public void ApplyType(ExtCharType type)
        {
            this.Type = type;
        }

        public void SetValue(ExtCharValue value)
        {
            this.value = value;
        }

        /// <summary>
        /// Writes into the existing value object when there is one. An ExtCharValue handed earlier
        /// to the constructor or to SetValue is therefore changed in place.
        /// </summary>
        public void SetValue(string str)
        {
            if (this.value == null)
            {
                this.value = new ExtCharValue();
            }
            this.value.InnerValue = str;
            this.SetValue(this.value);
        }
        public void CleanValue()
        {
            this.SetValue(Type.CreateEmptyValue());
        }
        public string TakeValueAsString()
        {
            return Type.CompressValueToString(value);
        }

        public bool VerifyValue(out string verifyMsg)
        {
            return Type.VerifyValue(this.value, out verifyMsg);
        }
        /// <summary>
        /// On a failed parse the current value is kept and false is returned.
        /// </summary>
        public bool TrySetValue(string str)
        {
            ExtCharValue value = null;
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
            return new ExtChar(this.Type.Clone() as ExtCharType, this.value == null ? null : this.value.Clone());
        }

        public IExtType GetExtType()
        {
            return this.Type;
        }
    }
}
