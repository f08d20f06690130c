using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    /// <summary>
    /// 修复Office文档包中不合法的外部链接URI（打开时报"Invalid Hyperlink"的文档）
    /// </summary>
    public static class UriFixer
    {
        private static readonly XNamespace RelNs = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// 遍历包中所有.rels部件，把无法解析的外部链接目标替换为invalidUriHandler返回的URI
        /// </summary>
        /// <param name="fs">可读写的文档流</param>
        /// <param name="invalidUriHandler">由不合法的URI文本得到替换的URI</param>
        public static void FixInvalidUri(Stream fs, Func<string, Uri> invalidUriHandler)
        {
            using (ZipArchive za = new ZipArchive(fs, ZipArchiveMode.Update))
            {
                foreach (ZipArchiveEntry entry in za.Entries.ToList())
                {
                    if (!entry.Name.EndsWith(".rels", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    XDocument relDoc;
                    try
                    {
                        using (Stream entryStream = entry.Open())
                        {
                            relDoc = XDocument.Load(entryStream);
                        }
                    }
                    catch (XmlException)
                    {
                        continue;
                    }
                    bool replaced = false;
                    foreach (XElement rel in relDoc.Descendants(RelNs + "Relationship"))
                    {
                        if (!"External".Equals((string)rel.Attribute("TargetMode"), StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        string target = (string)rel.Attribute("Target");
                        Uri uri;
                        if (target == null || Uri.TryCreate(target, UriKind.RelativeOrAbsolute, out uri))
                        {
                            continue;
                        }
                        rel.SetAttributeValue("Target", invalidUriHandler(target).ToString());
                        replaced = true;
                    }
                    if (replaced)
                    {
                        string fullName = entry.FullName;
                        entry.Delete();
                        using (Stream newStream = za.CreateEntry(fullName).Open())
                        {
                            relDoc.Save(newStream);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 不合法的URI统一替换为一个可解析的占位地址
        /// </summary>
        public static Uri FixUri(string brokenUri)
        {
            return new Uri("http://broken-link/");
        }
    }
}
