/*
 * Reads IMarkStandard JSON by its integer "type" field into a manual, rule-based or file-operation
 * standard. Only the rule-based standard, deserialized as RulesMarkStandard<ScoreFeedBack>, passes
 * MarkRuleJsonConverter.Instance so its IMarkRule members resolve to concrete rules; the other two
 * use JObject.ToObject with a default serializer. A type number with no implementer throws
 * ArgumentOutOfRangeException, and writing is not supported.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Mark;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class MarkStandardJsonConverter : JsonConverter<IMarkStandard>
    {
        public static readonly MarkStandardJsonConverter Instance = new MarkStandardJsonConverter();

        public enum MarkStandardImplementer
        {
            ManualMarkStandard = 1,

            RulesMarkStandard = 2,

            FileOperationMarkStandard = 3
        }

        public override void WriteJson(JsonWriter writer, IMarkStandard value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IMarkStandard ReadJson(JsonReader reader, Type objectType, IMarkStandard existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            var jObject = JObject.Load(reader);

            var rType = Enum.ToObject(typeof(MarkStandardImplementer), JsonUtils.CamelCompatibleGet(jObject, "type").Value<int>());

            if (rType != null)
            {
                switch ((MarkStandardImplementer)rType)
                {
                    case MarkStandardImplementer.ManualMarkStandard:
                        return jObject.ToObject<ManualMarkStandard>();
                    case MarkStandardImplementer.RulesMarkStandard:
                        // The feedback type is fixed to ScoreFeedBack for every rule-based
                        // standard read here.
                        return JsonConvert.DeserializeObject<RulesMarkStandard<ScoreFeedBack>>(jObject.ToString(),
                            MarkRuleJsonConverter.Instance);
                    case MarkStandardImplementer.FileOperationMarkStandard:
                        return jObject.ToObject<FileOperationMarkStandard>();
                }
            }
            throw new ArgumentOutOfRangeException();
        }
    }
}
