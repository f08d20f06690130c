using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using SYNETOR.QB.DomainModel.Converters;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Mark;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>
    /// Test data for the domain-model tests: temp folders, zips, rules and standards from JSON.
    /// </summary>
    internal static class DomainKit
    {
        public static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "domain-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static byte[] Zip(params string[] nameAndText)
        {
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipOutputStream(ms) { IsStreamOwner = false })
                {
                    for (int i = 0; i < nameAndText.Length; i += 2)
                    {
                        zip.PutNextEntry(new ZipEntry(nameAndText[i]));
                        var data = Encoding.UTF8.GetBytes(nameAndText[i + 1]);
                        zip.Write(data, 0, data.Length);
                        zip.CloseEntry();
                    }
                }
                return ms.ToArray();
            }
        }

        public static Resource ZipResource(params string[] nameAndText)
        {
            return new Resource
            {
                Sid = "R1",
                FileName = "material",
                FileExt = ".zip",
                ResourceType = ResourceType.MaterialFile,
                ResourceData = new ResourceData { Data = Zip(nameAndText) }
            };
        }

        /// <summary>A rule from its JSON (single quotes allowed), as the mark standards hold it.</summary>
        public static IMarkRule Rule(string json)
        {
            return JsonConvert.DeserializeObject<IMarkRule>(json, MarkRuleJsonConverter.Instance);
        }

        public static bool Eval(IMarkRule rule, params string[] replies)
        {
            return rule.Evaluate(new List<object>(replies));
        }

        public static ItemMarkStandard RulesStandard(string json, string interactions = "1")
        {
            return new ItemMarkStandard { Sid = "MS1", StandardType = MarkStandardType.Rules, Interactions = interactions, Data = json };
        }
    }
}
