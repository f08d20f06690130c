/*
 * Builds delegates for T's arithmetic operators (+, -, *, /) from expression trees, so generic
 * code can compute with int, long, double, decimal and other types that define them. A type
 * without the operator makes the Get call throw InvalidOperationException.
 */
using System;
using System.Linq.Expressions;

namespace SYNETOR.Infrastructure.Reflection
{
    public static class OperatorFactory
    {
        public static Func<T, T, T> GetAdd<T>()
        {
            return Make<T>(Expression.Add);
        }

        public static Func<T, T, T> GetSubtract<T>()
        {
            return Make<T>(Expression.Subtract);
        }

        public static Func<T, T, T> GetMultiply<T>()
        {
            return Make<T>(Expression.Multiply);
        }

        public static Func<T, T, T> GetDivide<T>()
        {
            return Make<T>(Expression.Divide);
        }

        private static Func<T, T, T> Make<T>(Func<Expression, Expression, BinaryExpression> op)
        {
            var a = Expression.Parameter(typeof(T), "a");
            var b = Expression.Parameter(typeof(T), "b");
            return Expression.Lambda<Func<T, T, T>>(op(a, b), a, b).Compile();
        }
    }
}
