/*
 * Models a sub-item of an Item whose interactions and type-specific content are stored as JSON
 * strings and exposed as lazily built objects. InteractionList and ConcreteSubItem parse
 * Interaction and Data on first read and set Owner back to this sub-item, and ConcreteSubItem
 * first rewrites HTML resource paths in Data. Setting either property reserializes into its string
 * field.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using SYNETOR.QB.DomainModel.Converters;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SubItem
    {
        [JsonIgnore]
        public Item Owner { get; set; }

        [JsonProperty("Resource")]
        public List<Resource> Resource { get; set; }

        /// <summary>
        /// Returns a new list on each call: all resources when no types are given, otherwise those
        /// whose type matches any given one, and an empty list when Resource is null. For example,
        /// FilteredResources(ResourceType.Html) keeps only the Html entries.
        /// </summary>
        public List<Resource> FilteredResources(params ResourceType[] type)
        {
            var list = new List<Resource>();
            if (this.Resource != null)
            {
                if (type == null || type.Length == 0)
                {
                    list.AddRange(this.Resource);
                }
                else
                {
                    foreach (var resource in this.Resource)
                    {
                        if (type.Any(resourceType => resourceType == resource.ResourceType))
                        {
                            list.Add(resource);
                        }
                    }
                }
            }
            return list;
        }

        [JsonIgnore]
        private List<Interaction> _interactionList;
         [JsonIgnore]
        public virtual List<Interaction> InteractionList
        {
            get
            {
                if(this._interactionList==null)
                {
                    this._interactionList=
                        SYNETOR.Infrastructure.Json.JsonUtils.Deserialize<List<Interaction>>(this.Interaction);
                    // Each parsed interaction gets this sub-item as its Owner.
                    foreach(var x in this._interactionList)
                    {
                        x.Owner = this;
                    }
                }
                return this._interactionList;
            }
            set
            {
                this.Interaction = SYNETOR.Infrastructure.Json.JsonUtils.Serialize<List<Interaction>>(value);
                // Clears the cache so the next read reparses Interaction and sets the owners
                // again.
                this._interactionList = null;
            }
        }

        [JsonConverter(typeof(ToStringJsonConverter))]
        public string Interaction { get; set; }
        public string Sid { get; set; }
        public int Seq { get; set; }
        public string Name { get; set; }
        public bool IsComplete { get; set; }
        public SubItemType SubItemType { get; set; }
        public int InteractionCount { get; set; }
        public Nullable<decimal> FullPoints { get; set; }
        [JsonConverter(typeof(ToStringJsonConverter))]
        public string Data { get; set; }

        private IConcreteSubItem _concreteSubItem;
        [JsonIgnore]
        public IConcreteSubItem ConcreteSubItem
        {
            get
            {
                if (this._concreteSubItem == null)
                {
                    try
                    {
                        var htmlResources = new List<Resource>();
                        if (this.Resource != null)
                        {
                            // Only Html resources feed the path rewrite of the Content entry
                            // below.
                            htmlResources = this.Resource.Where(x => x.ResourceType == ResourceType.Html).Select(x => x).ToList();
                        }
                        var ps = SYNETOR.Infrastructure.Json.JsonUtils.Deserialize<Dictionary<string, object>>(this.Data);
                        var content = ps["Content"] as string;
                        // Rewrites Content with the Html resources and saves it back into Data, so
                        // Data itself changes on first read. Any failure here, such as a missing
                        // Content key or unparsable Data, is ignored and Data is left as it was.
                        ps["Content"] = Item.ChangeHtmlResourceBasePath(content, htmlResources);
                        this.Data = SYNETOR.Infrastructure.Json.JsonUtils.Serialize<Dictionary<string, object>>(ps);
                    }catch(Exception){}

                    // The runtime type comes from ConcreteClass.
                    this._concreteSubItem = (SYNETOR.QB.DomainModel.IConcreteSubItem)
                        Newtonsoft.Json.JsonConvert.DeserializeObject(this.Data, this.SubItemType.ConcreteClass());
                }
                // Owner is reset on every read, including for instances assigned through the
                // setter.
                this._concreteSubItem.Owner = this;
                return this._concreteSubItem;
            }

            set
            {
                this._concreteSubItem = value;
                this.Data = this._concreteSubItem.ConvertConcreteParams();
            }
        }

        public IConcreteSubItem RebuildItemContentWithLocalResource()
        {
            // Dropping the cache forces the getter to repeat the Html path rewrite and
            // deserialization on the current Data.
            this._concreteSubItem = null;
            return this.ConcreteSubItem;
        }
        public List<Step> Steps { get; set; }
    }
}
