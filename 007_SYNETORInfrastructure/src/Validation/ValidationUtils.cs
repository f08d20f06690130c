using System;

namespace SYNETOR.Infrastructure.Validation
{
    /// <summary>
    /// Argument checks that throw the matching Argument*Exception.
    /// </summary>
    public static class ValidationUtils
    {
        public static void ArgumentNotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
