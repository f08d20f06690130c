/*
 * Formats an exception as its short type name and message, such as "InvalidOperationException:
 * Sequence contains no elements", and throws on null.
 */
using System;

namespace SYNETOR.Infrastructure.Basic
{
    public static class ExceptionUtils
    {
        public static string FormatMessage(Exception e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            return string.Format("{0}: {1}", e.GetType().Name, e.Message);
        }
    }
}
