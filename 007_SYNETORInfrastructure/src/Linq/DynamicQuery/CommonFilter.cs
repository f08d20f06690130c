/*
 * A filter comparing one property (Key) with the given values by an operator.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace SYNETOR.Infrastructure.Linq.DynamicQuery
{
    public class CommonFilter : IFilter
    {
        public string Key { get; set; }

        public FilterOperator Operator { get; set; }

        public object[] Value { get; set; }

        public string FilterType
        {
            get { return "Common"; }
        }

        /// <summary>
        /// 生成比较属性与各值（@0 起）的 Dynamic LINQ 条件
        /// </summary>
        public static string GetFilterFormat(string propName, FilterOperator filterOperator, object[] value)
        {
            string op;
            string joiner = " || ";
            switch (filterOperator)
            {
                case FilterOperator.Equal: op = "{0} = @{1}"; break;
                case FilterOperator.NotEqual: op = "{0} != @{1}"; joiner = " && "; break;
                case FilterOperator.GreaterThan: op = "{0} > @{1}"; break;
                case FilterOperator.GreaterThanOrEqual: op = "{0} >= @{1}"; break;
                case FilterOperator.LessThan: op = "{0} < @{1}"; break;
                case FilterOperator.LessThanOrEqual: op = "{0} <= @{1}"; break;
                case FilterOperator.Contains: op = "{0}.Contains(@{1})"; break;
                default: throw new NotSupportedException(filterOperator.ToString());
            }
            if (value.Length == 0)
            {
                return joiner == " || " ? "false" : "true";
            }
            return string.Join(joiner, value.Select((v, i) => string.Format(op, propName, i)));
        }

        public Expression<Func<T, bool>> ParseLambda<T>(FilterMode filterMode) where T : class
        {
            return ToParticular().ParseLambda<T>(filterMode);
        }

        public IQueryable<T> FilterQuery<T>(IQueryable<T> query) where T : class
        {
            return query.Where(ParseLambda<T>(FilterMode.Must));
        }

        private ParticularFilter ToParticular()
        {
            return new ParticularFilter { FilterFormat = GetFilterFormat(Key, Operator, Value), Value = Value };
        }

        public override string ToString()
        {
            return ToParticular().ToString();
        }
    }
}
