/*
 * Represents a question-bank management authority as a list of parameter entries, each holding a
 * filter group and edit/delete flags. The list is written to JSON by GetParams, read back by
 * ResolveParams, and extended by Merge. FilterQuery and ParseLambda combine the matching entries'
 * filters with OR.
 */
namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.QB.DomainModel.Converters;
    using SYNETOR.QB.DomainModel.Entity;
    using SYNETOR.Infrastructure.Linq.DynamicQuery;

    using Newtonsoft.Json;

    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.Generic;

    /// <summary>
    /// 题库管理授权项
    /// </summary>
    public class QuestionManageAuthorityItem : IAuthorityItem
    {
        public List<QuestionManageAuthorityParamEntry> Params { get; private set; }

        public QuestionManageAuthorityItem()
        {
            Params = new List<QuestionManageAuthorityParamEntry>();
        }

        public AuthorityItemType GetItemType()
        {
            return AuthorityItemType.QuestionManage;
        }

        public string GetParams()
        {
            return JsonConvert.SerializeObject(Params);
        }

        public void ResolveParams(string s)
        {
            // The existing entries are cleared first, so this call replaces the list rather than
            // appending to it.
            Params.Clear();
            Params.AddRange(JsonConvert.DeserializeObject<List<QuestionManageAuthorityParamEntry>>(s,
                    new FilterGroupsJsonConverter(), new FilterJsonConverter()));
        }

        public void Merge(params IAuthorityItem[] authItems)
        {
            // Items of other types are skipped, and entries are appended without removing
            // duplicates.
            foreach (QuestionManageAuthorityItem authItem in
                authItems.OfType<QuestionManageAuthorityItem>())
            {
                Params.AddRange(authItem.Params);
            }
        }

        public IQueryable<Item> FilterQuery(IQueryable<Item> query, bool? allowEdit = null, bool? allowDelete = null)
        {
            // An empty list means no restriction, so the query is returned unfiltered;
            // CreateUnlimited relies on this.
            if (Params.Count == 0)
            {
                return query;
            }

            // Entries with no grouped filters are dropped. A null flag matches any entry;
            // otherwise the entry's flag must equal it, so allowEdit true keeps only entries with
            // AllowEdit true.
            return new OrFilter(Params.Where(x => x.Filter.GroupedFilters.Count > 0).Where(x => allowEdit == null ? true : x.AllowEdit == allowEdit.Value).Where(x => allowDelete == null ? true : x.AllowDelete == allowDelete.Value).Select(x => x.Filter.ResolveFilter())).FilterQuery(query);
        }

        public Expression<Func<Item, bool>> ParseLambda(FilterMode filterMode, bool? allowEdit = null, bool? allowDelete = null)
        {
            // There is no empty-list shortcut here, so the OrFilter gets whatever entries pass the
            // same checks.
            return new OrFilter(Params.Where(x => x.Filter.GroupedFilters.Count > 0).Where(x => allowEdit == null ? true : x.AllowEdit == allowEdit.Value).Where(x => allowDelete == null ? true : x.AllowDelete == allowDelete.Value).Select(x => x.Filter.ResolveFilter())).ParseLambda<Item>(filterMode);
        }

        public static QuestionManageAuthorityItem CreateUnlimited()
        {
            return new QuestionManageAuthorityItem();
        }
    }
}
