/*
 * Adds the entries of one dictionary to another; a key already present keeps its value, so
 * entries added first take precedence over those added later.
 */
using System.Collections.Generic;

namespace SYNETOR.Infrastructure.Collections
{
    public static class DictionaryExtensions
    {
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            foreach (var pair in source)
            {
                if (!target.ContainsKey(pair.Key))
                {
                    target.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
