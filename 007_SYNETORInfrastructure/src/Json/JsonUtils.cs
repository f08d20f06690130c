/*
 * JSON helpers over Newtonsoft.Json: Serialize/Deserialize with the default settings (also as the
 * obj.Serialize() / str.Deserialize<T>() extensions), and CamelCompatibleGet, which reads a
 * property of a JObject written either in camelCase or in PascalCase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNETOR.Infrastructure.Json
{
    public static class JsonUtils
    {
        /// <summary>
        /// 序列化为 JSON 字符串
        /// </summary>
        public static string Serialize<T>(this T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 由 JSON 字符串反序列化
        /// </summary>
        public static T Deserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 取属性值，属性名按给出的写法找不到时，再按首字母大小写互换后的写法（camelCase / PascalCase）找。
        /// </summary>
        /// <returns>找不到时为 null</returns>
        public static JToken CamelCompatibleGet(JObject jObject, string propertyName)
        {
            var token = jObject[propertyName];
            if (token != null || string.IsNullOrEmpty(propertyName))
            {
                return token;
            }
            var first = propertyName.Substring(0, 1);
            var other = (char.IsUpper(propertyName[0]) ? first.ToLowerInvariant() : first.ToUpperInvariant()) + propertyName.Substring(1);
            return jObject[other];
        }
    }
}
