/*
 * Reads a JSON array into FilterGroups, pairing each element's own FilterType string with a filter
 * built from that element. Each element is deep-cloned and the clone's FilterType is overwritten
 * with "And" before the serializer deserializes it as IFilter, so the filter body is read as an
 * And filter. The original FilterType, taken from the unmodified item, is kept as the string half
 * of the tuple. Writing is not supported.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SYNETOR.Infrastructure.Linq.DynamicQuery;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class FilterGroupsJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof (FilterGroups).IsAssignableFrom(objectType);
        }
        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JArray jArray = JArray.Load(reader);

            var filterGroups = new FilterGroups()
            {
                GroupedFilters = new List<Tuple<string, IFilter>>()
            };

            foreach(var item in jArray)
            {
                var cloned = item.DeepClone();
                cloned["FilterType"] = "And";

                var filter = serializer.Deserialize<IFilter>(cloned.CreateReader());
                filterGroups.GroupedFilters.Add(new Tuple<string,IFilter>(item["FilterType"].Value<string>(),filter));
            }
            return filterGroups;
        }

        private static bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }
    }
}
