/*
 * Holds a collection of items with its domain, target, type, directory text and modifier details.
 * DirTree builds a NodeTree from the Directory string on every read instead of caching it, so each
 * access parses again.
 */
using System;
using System.Collections.Generic;
using SYNETOR.Infrastructure.Xml;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemCollection : BaseEntity, IModifyUserInfo
    {
        public NodeTree<string> DirTree => NodeTree<string>.ParseFromString(this.Directory);

        public IDictionary<string, object> DynamicProperties { get; set; }

        public string Domain { get; set; }
        public int? TargetType { get; set; }
        public string TargetSid { get; set; }
        public int CollectionType { get; set; }
        public string Directory { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }
    }
}
