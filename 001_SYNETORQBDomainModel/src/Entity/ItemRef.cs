/*
 * Links two items by sid through Item1 and Item2, with a reference type, a value and an open-ended
 * property dictionary.
 */
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemRef : BaseEntity
    {
        /// <summary>
        ///     动态属性
        /// </summary>
        public IDictionary<string, object> DynamicProperties { get; set; }

        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string RefType { get; set; }
        public string RefValue { get; set; }
    }
}
