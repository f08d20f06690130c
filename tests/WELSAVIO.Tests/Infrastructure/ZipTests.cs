using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using SYNETOR.Infrastructure.IO.Compression;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    public class ZipTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));
        private readonly string _src;

        public ZipTests()
        {
            _src = Path.Combine(_root, "src");
            Directory.CreateDirectory(Path.Combine(_src, "sub"));
            File.WriteAllText(Path.Combine(_src, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(_src, "sub", "b.txt"), "beta 中文");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private void AssertSameTree(string dir)
        {
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dir, "a.txt")));
            Assert.Equal("beta 中文", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
        }

        [Fact]
        public void WinzipHandler_ZipsAFolderWithPassword_AndUnpacksItBothWays()
        {
            var handler = WinzipCompressHandler.Instance;
            var zip = Path.Combine(_root, "w.zip");
            handler.CompressArchive(zip, _src, null, null, new CompressArchiveSettings { CompressLevel = 6, UncpackPassword = "pw" });

            var names = new List<string>();
            handler.Entries(File.OpenRead(zip), "pw", (name, isFile) => { names.Add(name); return true; });
            Assert.Equal(new[] { "a.txt", "sub/b.txt" }, names.OrderBy(n => n));

            handler.UnpackArchive(zip, Path.Combine(_root, "out1"), null, "pw");
            AssertSameTree(Path.Combine(_root, "out1"));

            using (var fs = File.OpenRead(zip))
            {
                var skipped = handler.UnpackStreamArchive(fs, Path.Combine(_root, "out2"), n => n != "a.txt", "pw");
                Assert.Equal(new[] { Path.Combine(_root, "out2", "a.txt") }, skipped);
            }
            Assert.False(File.Exists(Path.Combine(_root, "out2", "a.txt")));
            Assert.Equal("beta 中文", File.ReadAllText(Path.Combine(_root, "out2", "sub", "b.txt")));
        }

        [Fact]
        public void WinzipHandler_CompressMemoryArchive_UnpacksToTheSameBytes()
        {
            var handler = WinzipCompressHandler.Instance;
            using (var zipped = handler.CompressMemoryArchive("m.txt", new MemoryStream(new byte[] { 1, 2, 3 }), new CompressArchiveSettings { CompressLevel = 9, UncpackPassword = "pw" }))
            {
                handler.UnpackStreamArchive(zipped, Path.Combine(_root, "mem"), null, "pw");
            }
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(_root, "mem", "m.txt")));
        }

        [Fact]
        public void FileCompressorHelper_ZipsAFolderWithPassword_AndUnpacksFromFileAndBytes()
        {
            var zip = Path.Combine(_root, "f.zip");
            var result = FileCompressorHelper.DirectoryToFile(_src, zip, "pw");
            Assert.Equal(1, result.DirectoryCount);
            Assert.Equal(2, result.FileCount);

            FileCompressorHelper.UnpackFiles(zip, Path.Combine(_root, "out1"), "pw", null);
            AssertSameTree(Path.Combine(_root, "out1"));

            FileCompressorHelper.UnpackFiles(File.ReadAllBytes(zip), Path.Combine(_root, "out2"), "pw");
            AssertSameTree(Path.Combine(_root, "out2"));
        }

        [Fact]
        public void EveryUnpacker_RefusesAnEntryLeadingOutOfTheTarget()
        {
            var zip = Path.Combine(_root, "slip.zip");
            using (var zs = new ZipOutputStream(File.Create(zip)))
            {
                foreach (var name in new[] { "../x.txt", "ok.txt" })
                {
                    zs.PutNextEntry(new ZipEntry(name));
                    var data = System.Text.Encoding.ASCII.GetBytes(name);
                    zs.Write(data, 0, data.Length);
                    zs.CloseEntry();
                }
            }
            var unpackers = new Dictionary<string, Action<string>>
            {
                { "UnpackArchive", d => WinzipCompressHandler.Instance.UnpackArchive(zip, d, null, null) },
                { "UnpackStreamArchive", d => { using (var fs = File.OpenRead(zip)) WinzipCompressHandler.Instance.UnpackStreamArchive(fs, d, null, null); } },
                { "UnpackFiles(file)", d => FileCompressorHelper.UnpackFiles(zip, d, null, null) },
                { "UnpackFiles(bytes)", d => FileCompressorHelper.UnpackFiles(File.ReadAllBytes(zip), d) },
            };
            foreach (var unpacker in unpackers)
            {
                var parent = Path.Combine(_root, "p-" + unpacker.Key);
                var dest = Path.Combine(parent, "dest");
                Directory.CreateDirectory(dest);
                unpacker.Value(dest);
                Assert.True(File.Exists(Path.Combine(dest, "ok.txt")), unpacker.Key);
                Assert.False(File.Exists(Path.Combine(parent, "x.txt")), unpacker.Key);
            }
        }
    }
}
