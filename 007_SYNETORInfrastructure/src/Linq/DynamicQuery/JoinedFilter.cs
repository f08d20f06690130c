/*
 * Filters joined with AND (AndFilter: all must hold; none at all holds for every object) or with
 * OR (OrFilter: one must hold; none at all holds for no object).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SYNETOR.Infrastructure.Linq.DynamicQuery
{
    public abstract class JoinedFilter : IFilter
    {
        protected JoinedFilter(IEnumerable<IFilter> subFilters)
        {
            SubFilters = new List<IFilter>(subFilters);
        }

        public IList<IFilter> SubFilters { get; set; }

        public abstract string FilterType { get; }

        protected abstract bool IsAnd { get; }

        public Expression<Func<T, bool>> ParseLambda<T>(FilterMode filterMode) where T : class
        {
            var param = Expression.Parameter(typeof(T), "it");
            Expression body = Expression.Constant(IsAnd);
            bool first = true;
            foreach (var sub in SubFilters)
            {
                var part = FilterExpressions.Rebind(sub.ParseLambda<T>(FilterMode.Must), param);
                body = first ? part : (IsAnd ? Expression.AndAlso(body, part) : Expression.OrElse(body, part));
                first = false;
            }
            return FilterExpressions.ApplyMode(Expression.Lambda<Func<T, bool>>(body, param), filterMode);
        }

        public IQueryable<T> FilterQuery<T>(IQueryable<T> query) where T : class
        {
            return query.Where(ParseLambda<T>(FilterMode.Must));
        }

        public override string ToString()
        {
            return "(" + string.Join(IsAnd ? " && " : " || ", SubFilters.Select(x => x.ToString())) + ")";
        }
    }

    public class AndFilter : JoinedFilter
    {
        public AndFilter(params IFilter[] subFilters)
            : base(subFilters)
        {
        }

        public override string FilterType
        {
            get { return "And"; }
        }

        protected override bool IsAnd
        {
            get { return true; }
        }
    }

    public class OrFilter : JoinedFilter
    {
        public OrFilter(params IFilter[] subFilters)
            : base(subFilters)
        {
        }

        public OrFilter(IEnumerable<IFilter> subFilters)
            : base(subFilters)
        {
        }

        public override string FilterType
        {
            get { return "Or"; }
        }

        protected override bool IsAnd
        {
            get { return false; }
        }
    }

    internal static class FilterExpressions
    {
        public static Expression<Func<T, bool>> ApplyMode<T>(Expression<Func<T, bool>> lambda, FilterMode filterMode)
        {
            return filterMode == FilterMode.MustNot
                ? Expression.Lambda<Func<T, bool>>(Expression.Not(lambda.Body), lambda.Parameters)
                : lambda;
        }

        /// <summary>
        /// 把 lambda 的参数换成 param，返回其主体
        /// </summary>
        public static Expression Rebind<T>(Expression<Func<T, bool>> lambda, ParameterExpression param)
        {
            return new ParameterReplacer(lambda.Parameters[0], param).Visit(lambda.Body);
        }

        private class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _from ? _to : base.VisitParameter(node);
            }
        }
    }
}
