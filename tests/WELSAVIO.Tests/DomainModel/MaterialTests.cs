using System.IO;
using System.Linq;
using SYNETOR.Infrastructure.IO.Compression;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Xunit;
using static WELSAVIO.Tests.DomainModel.DomainKit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J16: material extraction of a zip resource.</summary>
    public class MaterialTests
    {
        private static string[] Files(string dir)
        {
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                .Select(x => x.Substring(dir.Length + 1).Replace('\\', '/')).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void ExtractToPath_AppliesTheExtractOption()
        {
            var material = ZipResource("a.txt", "a", "sub/b.txt", "b", "site_website/c.txt", "c");

            var all = TempDir();
            material.ExtractToPath(all);
            Assert.Equal(new[] { "a.txt", "site_website/c.txt", "sub/b.txt" }, Files(all));

            var withoutSite = TempDir();
            material.ExtractToPath(withoutSite, MaterialExtractOption.WithoutExclude);
            Assert.Equal(new[] { "a.txt", "sub/b.txt" }, Files(withoutSite));

            var siteOnly = TempDir();
            material.ExtractToPath(siteOnly, MaterialExtractOption.OnlyExclude);
            Assert.Equal(new[] { "c.txt" }, Files(siteOnly));

            var flat = TempDir();
            material.ExtractToPath(flat, MaterialExtractOption.Flat, x => !x.StartsWith("site"));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Files(flat));
            Assert.Empty(Directory.GetDirectories(flat));
            var none = TempDir();
            material.ExtractToPath(none, MaterialExtractOption.Flat, x => false);
            Assert.Empty(Files(none));
        }

        [Fact]
        public void ExtractToPath_MergesIntoAFolder_OverwritingSameNames()
        {
            var dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "keep.txt"), "k");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "old");

            ZipResource("a.txt", "new", "sub/b.txt", "b").ExtractToPath(dir, MaterialExtractOption.MergeRecursively);

            Assert.Equal(new[] { "a.txt", "sub/b.txt", "sub/keep.txt" }, Files(dir));
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "a.txt")));
        }

        [Fact]
        public void Resource_ListsSavesAndRefusesUnloadedData()
        {
            var material = ZipResource("a.txt", "a", "sub/b.txt", "b");
            Assert.Equal(new[] { "a.txt", "sub/b.txt" }, material.LoadZipEntries());

            var dir = TempDir();
            Assert.Equal(Path.Combine(dir, "R1.zip"), material.SaveToFile(dir + "/"));
            Assert.Equal(material.ResourceData.Data, File.ReadAllBytes(Path.Combine(dir, "R1.zip")));
            Assert.Throws<QBException>(() => new Resource().SaveToFile(dir + "/x.zip"));
        }

        [Fact]
        public void Attach_ExtractsAPasswordArchiveWithTheGivenPassword()
        {
            var attach = new Attach();
            using (var zipped = WinzipCompressHandler.Instance.CompressMemoryArchive("a.txt", new MemoryStream(new byte[] { 7 }), new CompressArchiveSettings { UncpackPassword = "pw" }))
            {
                attach.Data = zipped.ToArray();
            }
            var dir = TempDir();

            attach.ExtractToPath(dir, "pw");

            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(dir, "a.txt")));
        }

        [Fact]
        public void TransferMaterialFile_PointsCSourcesAtTheCandidateFolder()
        {
            var dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "main.c"), "fopen(\"C:\\\\TEST\\\\in.txt\", \"r\");");
            File.WriteAllText(Path.Combine(dir, "note.txt"), "c:\\\\test\\\\in.txt");

            Resource.TransferMaterialFile(dir, @"D:\exam");

            Assert.Equal("fopen(\"D:\\\\exam\\\\in.txt\", \"r\");", File.ReadAllText(Path.Combine(dir, "main.c")));
            Assert.Equal("c:\\\\test\\\\in.txt", File.ReadAllText(Path.Combine(dir, "note.txt")));
        }
    }
}
