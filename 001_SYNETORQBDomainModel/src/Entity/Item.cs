/*
 * Holds a test item with its sub-items, mark standards, resources and page layouts, plus counts
 * and full points. FilteredResources selects resources by type. The static
 * ChangeHtmlResourceBasePath rewrites image sources in HTML to virtual paths, but only for images
 * whose file names match a given resource list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using SYNETOR.Infrastructure.Xml;
using HtmlAgilityPack;
using System.Web;
using Newtonsoft.Json;
using SYNETOR.Infrastructure.IO;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Item
    {
        public virtual List<SubItem> SubItemList { get; set; }
        public virtual List<ItemMarkStandard> MarkStandardList { get; set; }

        [JsonProperty("resource")] public virtual List<Resource> ResourceList { get; set; }

        /// <summary>
        ///     获取所指定类型的资源
        /// </summary>
        public List<Resource> FilteredResources(params ResourceType[] type)
        {
            // A new list is returned on every path, so callers can change it without touching
            // ResourceList; a null ResourceList yields an empty list.
            List<Resource> filteredList = new List<Resource>();

            if (this.ResourceList != null)
            {
                // A null or empty type array means no filter, so every resource is copied.
                if (type == null || type.Length == 0)
                {
                    filteredList.AddRange(this.ResourceList);
                }
                else
                {
                    foreach (Resource resource in this.ResourceList)
                    {
                        if (type.Any(resourceType => resourceType == resource.ResourceType))
                        {
                            filteredList.Add(resource);
                        }
                    }
                }
            }

            return filteredList;
        }

        /// <summary>
        ///     在指定的资源SIDS列表中，找出image资源文件，并替换src属性，使得前端可以预览
        /// </summary>
        public static string ChangeHtmlResourceBasePath(string html, List<Resource> viewRefResourceSids)
        {
            // Blank HTML or a null or empty resource list returns the input string unchanged,
            // without parsing.
            if (string.IsNullOrWhiteSpace(html))
            {
                return html;
            }

            if (viewRefResourceSids == null || !viewRefResourceSids.Any())
            {
                return html;
            }

            HtmlDocument htmlDoc = new HtmlDocument();

            htmlDoc.LoadHtml(html);

            HtmlNodeCollection imgNodes = htmlDoc.DocumentNode.SelectNodes("//img[@src]");

            // When no img element carries src, the parsed document is returned as it is.
            if (imgNodes == null)
            {
                return htmlDoc.DocumentNode.OuterHtml;
            }

            foreach (HtmlNode htmlImgNode in imgNodes)
            {
                string src = htmlImgNode.Attributes["src"].Value;

                // Only sources that begin with WebUploader (in any case) and carry a query string
                // with a file key are considered.
                if (!src.StartsWith("WebUploader", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (src.IndexOf('?') < 0)
                    continue;

                // The part after '#' is dropped before parsing, e.g.
                // "WebUploader/get?file=abc.png#x" yields file "abc.png".
                NameValueCollection queries = HttpUtility.ParseQueryString(src.Substring(src.IndexOf('?')).Split('#')[0]);

                if(!queries.AllKeys.Contains("file"))
                    continue;;

                string file = queries["file"];

                Resource viewRefResourceSid = viewRefResourceSids.Find(resourceSid =>
                    resourceSid.FileName.Equals(Path.GetFileNameWithoutExtension(file), StringComparison.OrdinalIgnoreCase));
                if (viewRefResourceSid != null)
                {
                    htmlImgNode.Attributes["src"].Value =
                        "vfs://virtual/"+file;
                }
            }

            return htmlDoc.DocumentNode.OuterHtml;
        }

        [JsonProperty("layout")] public IList<PageLayout> Layouts { get; set; }

        /// <summary>
        ///     该试题下子题的个数
        /// </summary>
        public int SubItemCount { get; set; }

        /// <summary>
        ///     该试题中可用交互的个数
        /// </summary>
        public int InteractionCount { get; set; }

        public decimal FullPoints { get; set; }
        public string Sid { get; set; }
        public int Seq { get; set; }
    }
}
