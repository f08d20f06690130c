/*
 * Builds a dynamic LINQ predicate that tests whether an entity's extension values include an entry
 * for one attribute that meets an operator. The values can be read from the entity itself, its
 * sub-items or their interactions, and the test can be limited to one domain. GetFilterFormat
 * produces the predicate text with placeholders and GetValue supplies the arguments.
 * ParticularFilter combines the two into a lambda for ParseLambda and FilterQuery.
 */
namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.Infrastructure.Linq.DynamicQuery;
    using SYNETOR.QB.DomainModel.Entity;
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;

    /// <summary>
    /// 定义扩展的标准
    /// </summary>
    public sealed class ExtFilter : IFilter
    {
        public string DomainSid { get; set; }
        public string AttrSid { get; set; }
        public BizObjectType TargetType { get; set; }
        public bool IsNumericVal { get; set; }
        public object[] Value { get; set; }
        public FilterOperator Operator { get; set; }
        public string OperatorName { get; set; }
        public string FilterType
        {
            get { return "Ext"; }
        }
        private string GetFilterFormat()
        {
            StringBuilder strBd = new StringBuilder();
            strBd.Append("(");
            if (false == string.IsNullOrEmpty(this.DomainSid))
            {
                strBd.Append(string.Format("Domain=\"{0}\"", this.DomainSid));
                strBd.Append(" && ");
            }
            if (Operator == FilterOperator.NoExistExtVal)
            {
                strBd.Append("!");
            }
            // Any other target type adds no prefix, so ExtValList is read from the queried entity
            // itself.
            switch (this.TargetType)
            {
                case BizObjectType.SubItem:
                    strBd.Append("SubItemList.");
                    break;
                case BizObjectType.Interaction:
                    strBd.Append("SubItemList.InteractionList.");
                    break;
                default:
                    break;
            }
            strBd.Append(string.Format("ExtValList.Any(AttrSid=\"{0}\"", this.AttrSid));
            if (Operator != FilterOperator.NoExistExtVal)
            {
                string filterPropName = IsNumericVal ? "ValNumeric" : "ValString";
                strBd.Append(" && ");
                // The placeholder index equals Value.Length because GetValue appends TargetType
                // after all the filter values.
                strBd.Append(string.Format("TargetType=@{0}", this.Value.Length));
                strBd.Append(" && (");
                strBd.Append(CommonFilter.GetFilterFormat(filterPropName, this.Operator, this.Value));
                strBd.Append(")");
            }
            strBd.Append("))");
            return strBd.ToString();
        }

        /// <summary>
        /// Value must be non-null even for NoExistExtVal, because it is copied here on every parse.
        /// </summary>
        private object[] GetValue()
        {
            var valueList = this.Value.ToList();
            valueList.Add(this.TargetType);
            return valueList.ToArray();
        }
        public Expression<Func<T, bool>> ParseLambda<T>(FilterMode filterMode) where T : class
        {
            ParticularFilter pf = new ParticularFilter()
            {
                FilterFormat = this.GetFilterFormat(),
                Value = this.GetValue()
            };
            return pf.ParseLambda<T>(filterMode);
        }
        public IQueryable<T> FilterQuery<T>(IQueryable<T> query) where T : class
        {
            return query.Where(this.ParseLambda<T>(FilterMode.Must));
        }
        public override string ToString()
        {
            return string.Format("[{0}]", this.GetFilterFormat());
        }
    }
}
