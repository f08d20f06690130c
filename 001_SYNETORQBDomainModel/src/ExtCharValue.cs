/*
 * Wraps one string for a text extension attribute; Clone copies it and ToString turns null into an
 * empty string.
 */
namespace SYNETOR.QB.DomainModel
{
    public sealed class ExtCharValue : IExtValue
    {
        public string InnerValue { get; set; }
        public ExtCharValue Clone()
        {
            return new ExtCharValue() { InnerValue = this.InnerValue };
        }

        public override string ToString()
        {
            return InnerValue ?? string.Empty;
        }
    }
}
