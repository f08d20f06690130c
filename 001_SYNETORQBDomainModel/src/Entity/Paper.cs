/*
 * Holds a paper's duration, parts, page timers, introductions and mark mode, with two HTML
 * helpers. ObtainHtmlFragRootTags wraps an HTML fragment in the Root.html template embedded in
 * this assembly and can prefix the template's stylesheet and script paths.
 * ChangeHtmlResourceBasePath rewrites image sources whose file name matches a given sid into paths
 * under the Resources folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using HtmlAgilityPack;
using System.Web;
using SYNETOR.Infrastructure.IO;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Paper
    {
        /// <summary>
        /// Folder prefix joined with the file name in rewritten image src values.
        /// </summary>
        public const string HtmlResourcePath = "Resources";
        public int Duration { get; set; }

        public List<PaperPart> Parts { get; set; }

        public List<PaperPageTimer> PageTimers { get; set; }

        public virtual List<PaperIntroduction> Introductions { get; set; }

        public virtual PaperMarkMode MarkMode { get; set; }

        /// <summary>
        /// 读取Root.html模板HTML片段标签
        /// </summary>
        /// <param name="linkHrefsPrefix">link href值前缀</param>
        private static string ObtainHtmlFragRootTags(string htmlFrag, string linkHrefsPrefix)
        {
            HtmlDocument rootTemplate = new HtmlDocument();

            //从本程序集加载Root.html
            using (Stream stream = typeof(Paper).Assembly
                .GetManifestResourceStream("SYNETOR.QB.DomainModel.Layout.Frags.Root.html"))
            {
                using (StreamReader sr=new StreamReader(stream))
                {
                    string rootTemplateCode = sr.ReadToEnd();
                    rootTemplate.LoadHtml(rootTemplateCode);
                    sr.Close();
                }

                stream.Close();
            }

            // With a prefix such as "../", each head link href "css/a.css" becomes "../css/a.css"
            // and each head script src is prefixed the same way; a null prefix leaves them
            // untouched.
            if (linkHrefsPrefix != null)
            {
                foreach (HtmlNode node in rootTemplate.DocumentNode.SelectNodes("//head/link"))
                {
                    node.Attributes["href"].Value = linkHrefsPrefix + node.Attributes["href"].Value;
                }

                foreach (HtmlNode node in rootTemplate.DocumentNode.SelectNodes("//head/script"))
                {
                    node.Attributes["src"].Value = linkHrefsPrefix + node.Attributes["src"].Value;
                }
            }

            HtmlDocument fragDoc = new HtmlDocument();
            fragDoc.LoadHtml(htmlFrag);
            HtmlNode bodyNode = rootTemplate.DocumentNode.SelectSingleNode("//body");
            List<HtmlNode> fragNodes = fragDoc.DocumentNode.ChildNodes.ToList();
            // Walking backwards while prepending keeps the fragment's order. For nodes A, B, C: C
            // goes in first, then B, then A, which gives A, B, C ahead of the template's own body
            // content.
            for (int i = fragNodes.Count - 1; i >= 0; i--)
            {
                bodyNode.PrependChild(fragNodes[i]);
            }

            return rootTemplate.DocumentNode.OuterHtml;
        }

        /// <summary>
        /// 在指定的资源SIDS列表中，找出image资源文件，并替换src属性，使得前端可以预览
        /// </summary>
        private string ChangeHtmlResourceBasePath(string html, IEnumerable<string> viewRefResourceSids)
        {
            // Blank HTML or a null or empty sid list returns the input unchanged, without parsing.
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

            if (imgNodes != null)
            {
                foreach (HtmlNode htmlImgNode in imgNodes)
                {
                    string src = htmlImgNode.Attributes["src"].Value;

                    // Only src values that start with WebUploader (ignoring case) and have a query
                    // string with a file key are candidates.
                    if (!src.StartsWith("WebUploader", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    int queryIndex = src.IndexOf('?');
                    if (queryIndex < 0)
                        continue;

                    // Text after '#' is dropped before parsing, so
                    // "WebUploader/get?file=ab.png#top" gives file "ab.png".
                    NameValueCollection queries = HttpUtility.ParseQueryString(src.Substring(queryIndex).Split('#')[0]);

                    if (!queries.AllKeys.Contains("file"))
                        continue; ;

                    string file = queries["file"];

                    // The file name without its extension is compared, ignoring case, with the sid
                    // strings themselves. For sid "AB" the example becomes
                    // Path.Combine("Resources", "ab.png"), which is Resources\ab.png on Windows.
                    if (viewRefResourceSids.Any(resourceSid =>
                        resourceSid.Equals(Path.GetFileNameWithoutExtension(file), StringComparison.OrdinalIgnoreCase)))
                    {
                        htmlImgNode.Attributes["src"].Value =
                            Path.Combine(HtmlResourcePath,file);
                    }
                }
            }
            return htmlDoc.DocumentNode.OuterHtml;
        }

        public string Sid { get; set; }
        public string Name { get; set; }
    }
}
