/*
 * Converts a value to T: values that implement IConvertible go through Convert.ChangeType with
 * invariant formatting, anything else is cast.
 */
using System;
using System.Globalization;

namespace SYNETOR.Infrastructure.Basic
{
    public static class ConvertUtils
    {
        public static T ConvertOrCast<T>(object value)
        {
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            return (T)value;
        }
    }
}
