/*
 * Reads JSON into IFilter trees. ReadJson switches on a case-insensitive "FilterType": "and" and
 * "or" build composite filters whose SubFilters are read by calling ReadJson recursively on each
 * element, while "common", "particular" and "ext" build leaf filters from their optional fields.
 * Every leaf takes its operands from GetFilterValue, which turns the "Value" array into typed CLR
 * values. A missing or unrecognised FilterType yields null, and composite filters skip null
 * children, so such entries drop out of the tree instead of failing. Writing is not supported.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SYNETOR.Infrastructure.Linq.DynamicQuery;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class FilterJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof (IFilter).IsAssignableFrom(objectType);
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
            JObject jo = JObject.Load(reader);

            // Stays null when FilterType is absent; null matches no case below, so the method then
            // returns null.
            string filterType=null;

            if (FieldExists("FilterType", jo))
            {
                filterType = jo["FilterType"].Value<string>();
            }

            IFilter rVal = null;


            // ToLower makes the match case-insensitive, so "And", "AND" and "and" all select the
            // same branch; the null-conditional keeps a missing type out of every case.
            switch (filterType?.ToLower())
            {
                case "and":
                    {
                        rVal = new AndFilter();
                        // An "and" with no SubFilters key still yields an empty AndFilter.
                        if (!FieldExists("SubFilters", jo))
                        {
                            return rVal;
                        }

                        foreach (var item in jo.Value<JArray>("SubFilters"))
                        {
                            // Recursion goes straight through ReadJson with null type and existing
                            // value, neither of which this method reads, so nested filters of any
                            // depth pass through the same switch; null results are left out of
                            // SubFilters.
                            var subFilter = ReadJson(item.CreateReader(), null, null, serializer) as IFilter;
                            if (subFilter != null)
                                (rVal as AndFilter).SubFilters.Add(subFilter)
                                ;
                        }
                    }
                    break;
                case "or":
                    {
                        if (!FieldExists("SubFilters", jo))
                        {
                            return rVal;
                        }
                        rVal = new OrFilter();

                        foreach (var item in jo.Value<JArray>("SubFilters"))
                        {
                            var subFilter = ReadJson(item.CreateReader(), null, null, serializer) as IFilter;
                            if (subFilter != null)
                                (rVal as OrFilter).SubFilters.Add(subFilter)
                                ;
                        }
                    }
                    break;
                case "common":
                    {
                        rVal = GetCommonFilter(jo);
                    }
                    break;
                case "particular":
                    {
                        return GetParticularFilter(jo);
                    }
                case "ext":
                    {
                        return GetExtFilter(jo);
                    }
                case "itemkeyword":
                    return GetItemKeywordFilter(jo);
            }
            return rVal;
        }

        private static IFilter GetCommonFilter(JObject jObject)
        {
            var filter = new CommonFilter();
            if (FieldExists("Key", jObject))
            {
                filter.Key = jObject["Key"].Value<string>();
            }

            if (FieldExists("Operator",jObject))
            {
                // Operator is stored as an integer and cast directly to FilterOperator, so a
                // number with no named member is kept as that raw value.
                filter.Operator = (FilterOperator) jObject["Operator"].Value<int>();
            }

            filter.Value = GetFilterValue(jObject);

            return filter;
        }

        private static IFilter GetParticularFilter(JObject jObject)
        {
            var filter = new ParticularFilter();

            if (FieldExists("FilterFormat", jObject))
            {
                filter.FilterFormat = jObject["FilterFormat"].Value<string>();
            }

            filter.Value = GetFilterValue(jObject);
            return filter;
        }

        private static IFilter GetItemKeywordFilter(JObject jObject)
        {
            return null;
        }

        private static IFilter GetExtFilter(JObject jObject)
        {
            var filter = new ExtFilter();

            if (FieldExists("AttrSid", jObject))
            {
                filter.AttrSid = jObject["AttrSid"].Value<string>();
            }

            if (FieldExists("DomainSid",jObject))
            {
                filter.DomainSid = jObject["DomainSid"].Value<string>();
            }

            if (FieldExists("IsNumericVal",jObject))
            {
                filter.IsNumericVal = jObject["IsNumericVal"].Value<bool>();
            }
            
            if (FieldExists("TargetType",jObject))
            {
                // TargetType is likewise an integer cast directly to BizObjectType.
                filter.TargetType = (BizObjectType)jObject["TargetType"].Value<int>();
            }

            if (FieldExists("Operator",jObject))
            {
                filter.Operator = (FilterOperator)jObject["Operator"].Value<int>();
            }

            if (FieldExists("OperatorName", jObject))
            {
                filter.OperatorName = jObject["OperatorName"].Value<string>();
            }
            
            filter.Value = GetFilterValue(jObject);
            return filter;
        }

        /// <summary>
        /// Maps "Value" element by element into an object array of the same length: Integer tokens
        /// become int, Float tokens decimal, String tokens string and Date tokens DateTime, while
        /// any other token type leaves its slot null. For example, [3, 2.5, "x"] gives {3, 2.5m,
        /// "x"}. Without a Value key the result is an empty array.
        /// </summary>
        private static object[] GetFilterValue(JObject jObject)
        {
            if (!FieldExists("Value", jObject))
            {
                return Enumerable.Empty<object>().ToArray();
            }

            var jvArray = jObject.Value<JArray>("Value");
            var rVal = new object[jvArray.Count];
            for (int i = 0; i <jvArray.Count;i++)
            {
                var jToken = jvArray[i];
                switch (jToken.Type)
                {
                    case JTokenType.Integer:
                        {
                            rVal[i] = jToken.Value<int>();
                        }
                        break;
                    case JTokenType.Float:
                        {
                            rVal[i] = jToken.Value<decimal>();
                        }
                        break;
                    case JTokenType.String:
                        {
                            rVal[i] = jToken.Value<string>();
                        }
                        break;
                    case JTokenType.Date:
                        {
                            rVal[i] = jToken.Value<DateTime>();
                        }
                        break;
                }
            }
            return rVal;
        }

        private static bool FieldExists(string fieldName, JObject jObject)
        {
            // A key present with JSON null returns a null-typed JValue, not C# null, so it counts
            // as existing.
            return jObject[fieldName] != null;
        }
    }
}
