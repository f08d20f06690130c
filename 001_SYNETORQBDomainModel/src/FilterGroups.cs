/*
 * Combines a list of filters, each tagged "or" or "and", into one IFilter tree, and reads such a
 * list from JSON with two custom converters. ResolveFilter returns null when the list is empty.
 */
namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.Infrastructure.Linq.DynamicQuery;
    using SYNETOR.QB.DomainModel.Converters;

    using Newtonsoft.Json;

    using System;
    using System.Collections.Generic;

    public class FilterGroups
    {
        public IList<Tuple<string, IFilter>> GroupedFilters { get; set; }

        public IFilter ResolveFilter()
        {
            IFilter tmp = null;
            for (int i = 0; i < GroupedFilters.Count; i++)
            {
                string linker = GroupedFilters[i].Item1.ToLower();
                IFilter cf = GroupedFilters[i].Item2;

                // The first tag picks the outer filter type, for example OrFilter[a] for the pair
                // ("or", a).
                if (i == 0)
                {
                    if (linker == "or")
                        tmp = new OrFilter(new[] { cf });
                    else
                        tmp = new AndFilter(new[] { cf });
                }
                else
                {
                    string prevLinker = GroupedFilters[i - 1].Item1.ToLower();
                    // When the tag matches the previous one, or for the last item, the filter
                    // joins the current group. Otherwise the group is wrapped together with it
                    // using the previous tag. For and a, and b, or c, or d, this gives And[a,b],
                    // then And(And[a,b], c), and then d is added to that filter.
                    if (string.CompareOrdinal(prevLinker, linker) == 0 || i == GroupedFilters.Count - 1)
                    {
                        var orf = tmp as OrFilter;
                        if (orf != null)
                            orf.SubFilters.Add(cf);
                        else
                            (tmp as AndFilter)?.SubFilters.Add(cf);
                    }
                    else if (prevLinker == "or")
                        tmp = new OrFilter(tmp, cf);
                    else
                        tmp = new AndFilter(tmp, cf);
                }
            }
            return tmp;
        }

        public static FilterGroups FromJsonStr(string json)
        {
            return
                JsonConvert.DeserializeObject<FilterGroups>(json,
                    new JsonConverter[]
                    {
                        new FilterGroupsJsonConverter(),
                        new FilterJsonConverter()
                    });
        }
    }
}
