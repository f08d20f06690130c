using System.Collections.Generic;

namespace WELSAVIO.Base.Util
{
    public class Shareable
    {
        public static readonly Shareable Instance = new Shareable();
        public static Dictionary<string, string> Data = new Dictionary<string, string>();

        public void Clear()
        {
            Data.Clear();
        }

        public void Remove(string key)
        {
            Data.Remove(key);
        }

        public void Put(string key, string value)
        {
            Data[key] = value;
        }

        public string Get(string key)
        {
            if (Data.ContainsKey(key))
            {
                return Data[key];
            }

            return null;
        }
    }
}
