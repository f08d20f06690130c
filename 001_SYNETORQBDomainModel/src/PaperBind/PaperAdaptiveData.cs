/*
 * Records, as serialised strings, the adaptive parameters actually applied to a bound paper: one
 * entry per part, one per section, and for each item key a list of at most one. The Get methods
 * turn the strings back into OrderAdaptiveParameter objects, and the Add methods append converted
 * ones, so the lists and the dictionary must exist before anything is added. RetainOldValue lets a
 * freshly computed instance take over earlier values wherever the two are compatible.
 * CreateFromString and ConvertToString move the whole object to and from JSON, with nulls omitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.Infrastructure.SupportFunction;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel.PaperBind
{
    public class PaperAdaptiveData
    {
        /// <summary>
        /// part实际套卷适应数据，每个元素对应套卷中一个part，每个part可能有0，或者1个实际适应参数，0表示没有参数
        /// </summary>
        public List<string> PartsAdaptiveData { get; set; }

        public List<OrderAdaptiveParameter> GetPartsAdaptiveParameter()
        {
            if (PartsAdaptiveData == null)
            {
                return null;
            }
            List<OrderAdaptiveParameter> ret = new List<OrderAdaptiveParameter>();
            // Every entry, null included, is converted, so the result keeps the same count and
            // indices as PartsAdaptiveData.
            foreach (var paramData in PartsAdaptiveData)
            {
                ret.Add(new OrderAdaptiveParameter(paramData));
            }
            return ret;
        }

        public void AddPartAdaptiveData(OrderAdaptiveParameter adaptiveParam)
        {
            // Appends at the end, so parts must be added in paper order, and PartsAdaptiveData
            // must already be assigned, as in GenerateSample.
            PartsAdaptiveData.Add(adaptiveParam.ConvertToString());
        }

        /// <summary>
        /// 套卷中每个小节实际适应数据，每个元素对应套卷中一个小节，每个小节有0，或者1个实际适应参数，0表示没有参数
        /// </summary>
        public List<string> SectionsAdaptiveData { get; set; }

        public List<OrderAdaptiveParameter> GetSectionsAdaptiveParameter()
        {
            if (SectionsAdaptiveData == null)
            {
                return null;
            }
            var ret = new List<OrderAdaptiveParameter>();
            foreach (var paramData in SectionsAdaptiveData)
            {
                ret.Add(new OrderAdaptiveParameter(paramData));
            }
            return ret;
        }

        public void AddSectionAdaptiveData(OrderAdaptiveParameter adaptiveParam)
        {
            SectionsAdaptiveData.Add(adaptiveParam.ConvertToString());
        }

        /// <summary>
        /// 小题实际适应数据列表，每个数据列表应该包含0个或者1个实际适应参数，0表示没有参数
        /// </summary>
        public Dictionary<string, List<string>> ItemsAdaptiveData { get; set; }

        public Dictionary<string, List<IAdaptiveParameter>> GetItemsAdaptiveParameter()
        {
            if (ItemsAdaptiveData == null)
            {
                return null;
            }
            var ret = new Dictionary<string, List<IAdaptiveParameter>>();
            // Unlike parts and sections, keys whose list is null or empty are left out of the
            // result. A list with more than one entry raises NotImplementedException.
            foreach (var kvp in ItemsAdaptiveData)
            {
                if (kvp.Value == null || kvp.Value.Count == 0)
                {
                    continue;
                }
                if (kvp.Value.Count != 1)
                {
                    throw new NotImplementedException();
                }

                ret.Add(kvp.Key, new List<IAdaptiveParameter>() { new OrderAdaptiveParameter(kvp.Value[0]) });
            }
            return ret;
        }

        public void AddItemAdaptiveData(string sid, List<IAdaptiveParameter> adaptiveParams)
        {
            if (adaptiveParams == null || adaptiveParams.Count == 0)
            {
                return;
            }
            // Null or empty parameter lists are never stored. Adding a key that is already present
            // throws, as Dictionary.Add does.
            ItemsAdaptiveData.Add(sid, adaptiveParams.Select(x => x.ConvertToString()).ToList());
        }

        /// <summary>
        /// 以当前的适应数据和 oldValue 相比较，如果可以兼容，将相应的值替换成 oldValue 中的值，
        /// 表示大数据对适应数据的靠齐
        /// </summary>
        public void RetainOldValue(PaperAdaptiveData oldValue)
        {
            if (oldValue == null)
            {
                return;
            }

            // Only the common prefix is compared. For example, 6 new parts and 4 old ones check
            // indices 0 to 3, and parts 4 and 5 keep their computed values.
            // OrderAdaptiveParameter.IsCompatible decides whether two strings match.
            for (var i = 0; i < PartsAdaptiveData.Count && i < oldValue.PartsAdaptiveData.Count; ++i)
            {
                if (OrderAdaptiveParameter.IsCompatible(PartsAdaptiveData[i], oldValue.PartsAdaptiveData[i]))
                {
                    PartsAdaptiveData[i] = oldValue.PartsAdaptiveData[i];
                }
            }

            for (var i = 0; i < SectionsAdaptiveData.Count && i < oldValue.SectionsAdaptiveData.Count; ++i)
            {
                if (OrderAdaptiveParameter.IsCompatible(SectionsAdaptiveData[i], oldValue.SectionsAdaptiveData[i]))
                {
                    SectionsAdaptiveData[i] = oldValue.SectionsAdaptiveData[i];
                }
            }

            // The loop walks the old items, so items that are new in this instance keep their own
            // values, and old items with no matching key here are simply dropped.
            foreach (var kvp in oldValue.ItemsAdaptiveData)
            {
                List<string> adaptiveParams;
                if (ItemsAdaptiveData.TryGetValue(kvp.Key, out adaptiveParams))
                {
                    // 小题的适应数据最多只有一个
                    for (var i = 0; i < adaptiveParams.Count && i < kvp.Value.Count; ++i)
                    {
                        if (OrderAdaptiveParameter.IsCompatible(adaptiveParams[i], kvp.Value[i]))
                        {
                            adaptiveParams[i] = kvp.Value[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With nulls ignored, a null list is omitted from the JSON, and a missing list reads back
        /// as null.
        /// </summary>
        private static JsonSerializerSettings settings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };

        public string ConvertToString()
        {
            return JsonConvert.SerializeObject(this, settings);
        }

        public static PaperAdaptiveData CreateFromString(string data)
        {
            // Null or empty input yields null rather than an object, and RetainOldValue accepts a
            // null and does nothing with it.
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<PaperAdaptiveData>(data, settings);
        }

        public static PaperAdaptiveData GenerateSample()
        {
            PaperAdaptiveData ret = new PaperAdaptiveData
            {
                PartsAdaptiveData = new List<string>() { null, "BCAD", "ABDC", null, null, "ACFDBE" },
                SectionsAdaptiveData = new List<string>() { null, "ABCED", "FABEDC", null, null, "ACDB", null },
                ItemsAdaptiveData = new Dictionary<string, List<string>>()
            };

            // Adds fifty items, each under a fresh key and with one parameter built from a string
            // drawn among four candidates, one of which is null.
            for (int i = 1; i <= 50; ++i)
            {
                ret.AddItemAdaptiveData(BaseEntity.NewGuidStr(), new List<IAdaptiveParameter>() { new OrderAdaptiveParameter(ProbabilitySelector<string>.SelectOne(new List<string>() { "ACDB", "DBAC", null, "ABDC" })) });
            }
            return ret;
        }


    }
}
