using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EF.Reverse.POCO.Generator", "2.29.1.0")]
    public class AttrSet : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        public AttrSet()
        {
        }

        public AttrSet(BizObjectType targetType) : this()
        {
            this.TargetType = targetType;
            _sections = GetDefaultSections();
        }

        public string Sid { get; set; }

        public string Name { get; set; }

        public BizObjectType TargetType { get; set; }

        public string Domain { get; set; }

        public string AttrList { get; set; }

        public string Memo { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }

        public DateTime ModifyTime { get; set; }

        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        private string _attrListSnap;

        private IList<AttrSetSection> _sections;
        public IList<AttrSetSection> Sections
        {
            get
            {
                if (AttrList != null && !AttrList.Equals(_attrListSnap, StringComparison.Ordinal))
                {
                    var temp = JsonConvert.DeserializeObject<IList<AttrSetSection>>(this.AttrList);
                    _attrListSnap = AttrList;
                    synchronousSections(temp);
                }
                if (_sections == null)
                {
                    _sections = GetDefaultSections();
                }

                return _sections;
            }
            set
            {
                _attrListSnap = AttrList;
                synchronousSections(value);
            }
        }

        private IList<AttrSetSection> GetDefaultSections ()
        {
            return GetBizObjDefaultSections(this.TargetType);
        }

        private void synchronousSections(IList<AttrSetSection> source)
        {
            if (_sections == null)
            {
                _sections = new List<AttrSetSection>();
            }

            _sections.Clear();
            if (source != null && source.Count > 0)
            {
                foreach (var item in source)
                {
                    _sections.Add(item);
                }
            }
        }

        public void ReloadAttrList()
        {
            string json = null;
            if (Sections != null)
            {
                json = JsonConvert.SerializeObject(Sections, Formatting.Indented);
            }
            this.AttrList = json;
            _attrListSnap = json;
        }

        [JsonExtensionData]
        public IDictionary<string, object> SchemaLessData { get; set; }

        public static IList<AttrSetSection> GetBizObjDefaultSections (BizObjectType targetType)
        {
            switch (targetType)
            {
                case BizObjectType.Item:
                    return new List<AttrSetSection>() {
                        new AttrSetSection() { TargetType = BizObjectType.Item, AttrSids = new string[] { } },
                        new AttrSetSection() { TargetType = BizObjectType.SubItem, AttrSids = new string[] { } },
                        new AttrSetSection() { TargetType = BizObjectType.Interaction, AttrSids = new string[] { } }
                    };
                case BizObjectType.Paper:
                    return new List<AttrSetSection>() {
                        new AttrSetSection() { TargetType = BizObjectType.Paper, AttrSids = new string[] { } }
                    };
                default:
                    return new List<AttrSetSection>();
            }
        }

    }

    public class AttrSetSection
    {
        public BizObjectType TargetType { get; set; }

        public string[] AttrSids { get; set; }

        public List<Attr> IncludeAttrList { get; set; }
    }
}
