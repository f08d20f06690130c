/*
 * Reads IMarkRule JSON by dispatching on an integer "type" field, numbered as in
 * MarkRuleImplementer, to one of seven concrete rules. Rules that hold child rules are built so
 * those children come back through this converter: AndOrMarkRule re-deserializes its "Rules" text
 * with this instance, and CombineMarkRule and MarkRuleNotWrapper are filled by
 * serializer.Populate. The leaf choice and compare rules go through JsonConvert with no extra
 * converters. A type number with no member throws NotSupportedException, and writing is not
 * supported.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Mark;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class MarkRuleJsonConverter : JsonConverter<IMarkRule>
    {
        /// <summary>
        /// Shared instance that is passed to JsonConvert calls, here and in
        /// MarkStandardJsonConverter, whenever rules must be read.
        /// </summary>
        public static readonly MarkRuleJsonConverter Instance = new MarkRuleJsonConverter();

        /// <summary>
        /// These numbers are the values the JSON "type" field carries; renumbering them changes
        /// which rule a stored document produces.
        /// </summary>
        public enum MarkRuleImplementer
        {
            AndOrMarkRule = 1,
            ChoiceMarkRule = 2,
            CombineMarkRule = 3,
            FloatCompareMarkRule = 4,
            IntCompareMarkRule = 5,
            MarkRuleNotWrapper = 6,
            StringCompareMarkRule = 7
        }

        public override void WriteJson(JsonWriter writer, IMarkRule value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override IMarkRule ReadJson(JsonReader reader, Type objectType, IMarkRule existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            var jObject = JObject.Load(reader);

            // Enum.ToObject accepts any integer, so the switch below makes the decision; a number
            // with no member reaches the final throw.
            var rType = Enum.ToObject(typeof(MarkRuleImplementer), JsonUtils.CamelCompatibleGet(jObject, "type").Value<int>());

            if (rType != null)
            {
                switch ((MarkRuleImplementer)rType)
                {
                    case MarkRuleImplementer.AndOrMarkRule:
                        {
                            // Rules is turned back into JSON text and deserialized as a list with
                            // this converter, so each element dispatches on its own type;
                            // operation is an integer cast to LogicType.
                            var ruleStr = JsonUtils.CamelCompatibleGet(jObject, "Rules").Value<object>().ToString();
                            var rules = new AndOrMarkRule();
                            rules.Rules = JsonConvert.DeserializeObject<System.Collections.Generic.List<IMarkRule>>(ruleStr, this);
                            rules.Operation = (AndOrMarkRule.LogicType)Enum.ToObject(
                                typeof(AndOrMarkRule.LogicType),
                                JsonUtils.CamelCompatibleGet(jObject, "operation").Value<int>());
                            return rules;
                        }
                    case MarkRuleImplementer.ChoiceMarkRule:
                        // Leaf rules are rebuilt from the object's text with JsonConvert defaults,
                        // not with the outer serializer's settings.
                        return JsonConvert.DeserializeObject<ChoiceMarkRule>(jObject.ToString());
                    case MarkRuleImplementer.CombineMarkRule:
                        return Populate(new CombineMarkRule(), jObject, serializer);
                    case MarkRuleImplementer.FloatCompareMarkRule:
                        return JsonConvert.DeserializeObject<FloatCompareMarkRule>(jObject.ToString());
                    case MarkRuleImplementer.IntCompareMarkRule:
                        return JsonConvert.DeserializeObject<IntCompareMarkRule>(jObject.ToString());
                    case MarkRuleImplementer.MarkRuleNotWrapper:
                        // The wrapper is constructed with null and then populated from the JSON
                        // through the serializer.
                        return Populate(new MarkRuleNotWrapper(null), jObject, serializer);
                    case MarkRuleImplementer.StringCompareMarkRule:
                        return JsonConvert.DeserializeObject<StringCompareMarkRule>(jObject.ToString());
                }
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 含子规则的规则：子规则（IMarkRule）经 serializer 中的本转换器读出
        /// </summary>
        private IMarkRule Populate(IMarkRule rule, JObject jObject, JsonSerializer serializer)
        {
            serializer.Populate(jObject.CreateReader(), rule);
            return rule;
        }
    }
}
