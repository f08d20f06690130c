/*
 * Lets string members accept any JSON: ReadJson loads the current token, whether a scalar, an
 * object or an array, and returns its text, so nested JSON is kept as a string, while WriteJson
 * emits the value unchanged.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNETOR.QB.DomainModel.Converters
{
    public class ToStringJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                // For a string token ToString gives the bare text; for an object or array it gives
                // indented JSON.
                return JToken.Load(reader).ToString();
            }
            catch
            {
                try
                {
                    return JObject.Load(reader).ToString();
                }
                catch
                {
                    return JArray.Load(reader).ToString();
                }
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }
    }
}
