/*
 * Lookup of named properties on an object identified by Sid, giving single or list values, with
 * child objects in Subs.
 */
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 属性取值
    /// </summary>
    public interface IPropertyValue
    {
        string Sid { get; }

        string[] StringListValue(string property);

        string StringValue(string property);

        bool ExistProperty(string property);

        IEnumerable<IPropertyValue> Subs { get; }
    }
}
