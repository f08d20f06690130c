/*
 * Builds an IdList XML element with one Item child per id, carrying the id in an Id attribute; the
 * int and long variants turn numbers into strings and pass them to the string variant, and the Xml
 * variants serialise the resulting element. A null sequence gives null all the way through, while
 * an empty sequence gives an empty IdList element.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SYNETOR.Infrastructure.Xml
{
    public static class StringExtensions
    {
        #region Общие методы для конвертации

        [DebuggerStepThrough]
        public static string ToIntIdListXml(this IEnumerable<int> ids)
        {
            var xelement = ids.ToIntIdListXElement();
            return xelement != null ? xelement.ToString() : null;
        }

        [DebuggerStepThrough]
        public static string ToBigIntIdListXml(this IEnumerable<long> ids)
        {
            var xelement = ids.ToBigIntIdListXElement();
            return xelement != null ? xelement.ToString() : null;
        }

        [DebuggerStepThrough]
        public static XElement ToIntIdListXElement(this IEnumerable<int> ids)
        {
            // Invariant culture keeps the digits free of culture-specific formatting; ids {1, 2}
            // give an IdList holding Item Id="1" and Item Id="2".
            return ids != null ? ids.Select(id => id.ToString(CultureInfo.InvariantCulture)).ToStringIdListXElement() : null;
        }

        public static XElement ToStringIdListXElement(this IEnumerable<string> ids)
        {
            return ids != null ? new XElement("IdList", ids.Select(id => new XElement("Item", new XAttribute("Id", id)))) : null;
        }

        [DebuggerStepThrough]
        public static XElement ToBigIntIdListXElement(this IEnumerable<long> ids)
        {
            return ids != null ? ids.Select(id => id.ToString()).ToStringIdListXElement() : null;
        }

        #endregion
    }
}
