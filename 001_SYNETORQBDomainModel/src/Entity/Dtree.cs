/*
 * Stores a directory tree as text in Content, tagged with its domain and DirType, and exposes it
 * as a NodeTree parsed from that text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// Dtree
    /// </summary>
    public class Dtree : BaseEntity, IModifyUserInfo
    {
        public string Sid { get; set; }

        /// <summary>
        /// 业务域，默认为系统题库域
        /// </summary>
        public string Domain { get; set; }

        public DirType DirType { get; set; }

        public string Content { get; set; }

        public DateTime ModifyTime { get; set; }

        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        /// <summary>
        /// Content is parsed again on every read, so keep the result in a local variable rather
        /// than reading this property in a loop.
        /// </summary>
        public NodeTree<string> DirTree
        {
            get
            {
                return NodeTree<string>.ParseFromString(Content);
            }
        }

        public IDictionary<string, object> DynamicProperties { get; set; }
    }
}
