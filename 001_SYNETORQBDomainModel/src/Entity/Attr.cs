/*
 * Stores an attribute definition whose type description is kept as JSON text in Def and exposed as
 * a parsed IExtType. The getter parses Def lazily, and defSnap records which Def text the cached
 * _extType came from, so parsing happens again only after Def changes. ReloadDef writes ExtType
 * back into Def, and ReloadSchemaLessData copies ExtType into the SchemaLessData dictionary.
 */
using SYNETOR.QB.DomainModel.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Attr : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        public string Sid { get; set; }

        public string Name { get; set; }

        public BizObjectType TargetType { get; set; }

        public string Domain { get; set; }

        public string Def { get; set; }

        /// <summary>
        /// 本属性尝试重写自Def字段
        /// </summary>
        private string defSnap;

        private IExtType _extType;

        /// <summary>
        /// 依据<see cref="Def"/>字段加载的对象
        /// </summary>
        public IExtType ExtType
        {
            get
            {
                // The value is parsed again only when Def differs ordinally from the snapshot. If
                // Def is null, the cached object is returned unchanged, which may be the value
                // assigned through the setter.
                if (Def != null && !Def.Equals(defSnap, StringComparison.Ordinal))
                {
                    _extType = JsonConvert.DeserializeObject<IExtType>(Def, new ExtTypeJsonConverter());
                    defSnap = Def;
                }

                return _extType;
            }
            set
            {
                _extType = value;
                // Snapshotting the current Def keeps the next get from replacing the assigned
                // object until Def changes. Def itself is not updated here, so call ReloadDef to
                // persist the object.
                defSnap = Def;
            }
        }

        public string Memo { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }

        public DateTime ModifyTime { get; set; }

        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        public IDictionary<string, object> SchemaLessData { get; set; }


        /// <summary>
        /// 刷新SchemaLessData属性字段
        /// </summary>
        public void ReloadSchemaLessData()
        {
            // Reading ExtType below may parse Def. The "ExtType" key is overwritten when it is
            // present and added when it is not, so calling this again does not throw.
            if (this.SchemaLessData == null)
            {
                this.SchemaLessData = new Dictionary<string, object>();
            }

            if (this.SchemaLessData.ContainsKey("ExtType"))
            {
                SchemaLessData["ExtType"] = ExtType;
            }
            else
            {
                SchemaLessData.Add("ExtType", ExtType);
            }
        }

        /// <summary>
        /// 依据ExtType重置Def字段
        /// </summary>
        public void ReloadDef()
        {
            // Serialization uses default settings, not ExtTypeJsonConverter. Updating the snapshot
            // stops the next get from parsing the text that was just written.
            Def = ExtType == null ? null : JsonConvert.SerializeObject(ExtType);
            defSnap = Def;
        }
    }

}
