/*
 * Holds a comment on a target object given by TargetType and TargetSid. It carries a Content body,
 * a ContentText string, creator and modifier audit fields, an optional ReplyRefer and a list of
 * attachments.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Comment : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        public string Sid { get; set; }
        public string Domain { get; set; }
        public BizObjectType TargetType { get; set; }
        public string TargetSid { get; set; }
        public string Content { get; set; }
        public string ContentText { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        public string ReplyRefer { get; set; }

        /// <summary>
        /// This property has no [JsonExtensionData] attribute, unlike the one in Attach, so
        /// Newtonsoft serializes it as an ordinary property named DynamicProperties.
        /// </summary>
        public IDictionary<string, object> DynamicProperties { get; set; }

        public IList<Attach> AttachList { get; set; }
    }
}
