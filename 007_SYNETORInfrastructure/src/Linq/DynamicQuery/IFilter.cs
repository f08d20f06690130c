/*
 * A filter condition on objects of a type, turned into a predicate (ParseLambda) or applied to a
 * query (FilterQuery). The conditions are Dynamic LINQ expressions (System.Linq.Dynamic.Core)
 * with their values given as @0, @1, ...; And/Or filters join other filters.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace SYNETOR.Infrastructure.Linq.DynamicQuery
{
    public interface IFilter
    {
        /// <summary>
        /// 过滤器类型名（And、Or、Common、Particular、Ext ...）
        /// </summary>
        string FilterType { get; }

        Expression<Func<T, bool>> ParseLambda<T>(FilterMode filterMode) where T : class;

        IQueryable<T> FilterQuery<T>(IQueryable<T> query) where T : class;
    }

    /// <summary>
    /// 过滤方式
    /// </summary>
    public enum FilterMode
    {
        /// <summary>
        /// 必须满足条件
        /// </summary>
        Must = 0,

        /// <summary>
        /// 必须不满足条件
        /// </summary>
        MustNot = 1
    }

    /// <summary>
    /// 比较运算符。
    /// 有多个值时，Equal、GreaterThan...、Contains 满足其中任一即可，NotEqual 须与所有值都不等。
    /// </summary>
    public enum FilterOperator
    {
        Equal = 0,
        NotEqual = 1,
        GreaterThan = 2,
        GreaterThanOrEqual = 3,
        LessThan = 4,
        LessThanOrEqual = 5,
        Contains = 6,

        /// <summary>
        /// 不存在扩展属性值
        /// </summary>
        NoExistExtVal = 7
    }
}
