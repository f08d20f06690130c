/*
 * Reads the inner text of the first node an XPath selects and converts it to T with the type's
 * component-model converter, parsing the text with invariant formatting. The two overloads differ
 * only in whether a namespace manager resolves prefixes in the XPath.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;

namespace SYNETOR.Infrastructure.Xml
{
    /// <summary>
    /// Расширения для работы с XML.
    /// </summary>
    public static class XmlExtensions
    {
        /// <summary>
        /// Получить значение узла или значение по умолчанию, если его нет.
        /// </summary>
        public static T GetNodeValue<T>(this XmlNode node, string xpath, T defaultVal = default(T))
        {
            try
            {
                var element = node.SelectSingleNode(xpath);
                if(element == null)
                    return defaultVal;
                // Any conversion failure falls back to the default, so text "abc" read as int
                // returns defaultVal instead of throwing.
                try
                {
                    return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(element.InnerText);
                }
                catch
                {
                    return defaultVal;
                }
            }
            catch(XPathException exc)
            {
                // A malformed XPath is not treated like a missing node: it surfaces as
                // ArgumentOutOfRangeException with the XPathException as its inner exception.
                throw new ArgumentOutOfRangeException("xpath", exc);
            }
        }
        /// <summary>
        /// Same flow as the overload above, with prefixed names in the XPath resolved through
        /// nsmgr.
        /// </summary>
        public static T GetNodeValue<T>(this XmlNode node, XmlNamespaceManager nsmgr, string xpath, T defaultVal = default(T))
        {
            try
            {
                var element = node.SelectSingleNode(xpath, nsmgr);
                if(element == null)
                    return defaultVal;

                try
                {
                    return (T) TypeDescriptor.GetConverter(typeof (T)).ConvertFromInvariantString(element.InnerText);
                }
                catch
                {
                    return defaultVal;
                }
            }
            catch(XPathException exc)
            {
                throw new ArgumentOutOfRangeException("xpath", exc);
            }            
        }
    }
}
