/*
 * A filter given as a Dynamic LINQ expression text (FilterFormat) with its values (@0, @1, ...).
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace SYNETOR.Infrastructure.Linq.DynamicQuery
{
    public class ParticularFilter : IFilter
    {
        public string FilterFormat { get; set; }

        public object[] Value { get; set; }

        public string FilterType
        {
            get { return "Particular"; }
        }

        public Expression<Func<T, bool>> ParseLambda<T>(FilterMode filterMode) where T : class
        {
            var lambda = DynamicExpressionParser.ParseLambda<T, bool>(ParsingConfig.Default, false, FilterFormat, Value ?? new object[0]);
            return FilterExpressions.ApplyMode(lambda, filterMode);
        }

        public IQueryable<T> FilterQuery<T>(IQueryable<T> query) where T : class
        {
            return query.Where(ParseLambda<T>(FilterMode.Must));
        }

        public override string ToString()
        {
            return string.Format("[{0}]", FilterFormat);
        }
    }
}
