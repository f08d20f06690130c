using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CefSharp;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util.FS;
using WELSAVIO.Base.VFS;
using WELSAVIO.Business;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J6: resources synchronised from the server into the cache, exported to the answer folder, served by vfs://.</summary>
    public class ResourceTests
    {
        // "123456789" with its SHA1 and its CRC-64/ECMA as the storage service's header carries it
        private static readonly byte[] Content = Encoding.ASCII.GetBytes("123456789");
        private const string Sha1 = "F7C3BC1D808E04732ADF679965CCC34CA7AE3441";
        private const string Crc64 = "11051210869376104954";

        private static Resource NewResource(string url)
        {
            return new Resource
            {
                FileName = "res-" + Guid.NewGuid().ToString("N"),
                FileExt = ".txt",
                ResourceData = new ResourceData { Url = url, DataHash = Sha1 }
            };
        }

        private static LocalServer Server(string crc64)
        {
            return new LocalServer((request, body, response) =>
            {
                response.Headers["x-oss-hash-crc64ecma"] = crc64;
                return Content;
            });
        }

        private class Request : IRequest
        {
            public string Url { get; set; }
        }

        private class Response : IResponse
        {
            public int StatusCode { get; set; }
            public string StatusText { get; set; }
            public string MimeType { get; set; }
        }

        [Fact]
        public void Sync_CachesTheVerifiedDownload_ExportsIt_AndServesItOverVfs()
        {
            using (var server = Server(Crc64))
            {
                var resource = NewResource(server.Url + "/res/a.txt");
                var cached = resource.Sync();
                try
                {
                    Assert.Equal(new VFile(FileSynchronizer.AppCacheDir, resource.FileName + ".txt").Path(), cached);
                    Assert.Equal(Content, File.ReadAllBytes(cached));
                    Assert.Equal(Content, resource.ResourceData.Data);
                    resource.Sync();
                    Assert.Single(server.Bodies);

                    var ksDir = ProgramKit.TempDir();
                    var exported = resource.ExportToKsDirectory(ksDir);
                    Assert.Equal(new[] { Path.Combine(ksDir, resource.FileName + ".txt") }, exported);
                    Assert.Equal(Content, File.ReadAllBytes(exported[0]));

                    var handler = new VfsSchemeHandler().Create(null, null, "vfs",
                        new Request { Url = "vfs://cache/" + resource.FileName + ".txt?v=1" });
                    var response = new Response();
                    var stream = handler.GetResponse(response, out var length, out _);
                    Assert.Equal(200, response.StatusCode);
                    Assert.Equal("text/plain", response.MimeType);
                    Assert.Equal(Content.Length, length);
                    Assert.Equal(Content, ((MemoryStream) stream).ToArray());
                }
                finally
                {
                    File.Delete(cached);
                }
            }
        }

        [Fact]
        public void PreLoadQuestions_ExportsCommonResourcesToTheAnswerFolder_AndTheOthersToThePapersFolder()
        {
            using (var server = Server(Crc64))
            {
                var common = NewResource(server.Url + "/res/c.txt");
                common.ResourceType = ResourceType.COMMON;
                var html = NewResource(server.Url + "/res/h.txt");
                html.ResourceType = ResourceType.Html;
                var subItem = new SubItem { Sid = "SI1", Resource = new List<Resource> { common, html } };
                var item = new Item { SubItemList = new List<SubItem> { subItem }, MarkStandardList = new List<ItemMarkStandard>() };
                var paper = new Paper { Parts = new List<PaperPart> { new PaperPart { Items = new List<Item> { item } } } };
                string ksDir = ProgramKit.TempDir(), paperDir = ProgramKit.TempDir();

                PaperUtil.PreLoadQuestions(paper, ksDir, ProgramKit.TempDir(), paperDir);
                Assert.Equal(new[] { common.FileName + ".txt" }, Directory.GetFiles(ksDir).Select(Path.GetFileName));
                Assert.Equal(new[] { html.FileName + ".txt" }, Directory.GetFiles(Path.Combine(paperDir, "SI1")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void Sync_RefusesADownloadWhoseCrc64DiffersFromTheServers()
        {
            using (var server = Server("1"))
            {
                var resource = NewResource(server.Url + "/res/b.txt");
                var e = Assert.Throws<Exception>(() => resource.Sync());
                Assert.Equal("资源校验失败，请重新加载。", e.Message);
                Assert.Null(resource.ResourceData.Data);
                File.Delete(new VFile(FileSynchronizer.AppCacheDir, resource.FileName + ".txt").Path());
            }
        }

        [Fact]
        public void Export_RefusesDataWhoseSha1DiffersFromTheResources()
        {
            var resource = NewResource(null);
            resource.ResourceData.Data = Encoding.ASCII.GetBytes("12345678");
            var ksDir = ProgramKit.TempDir();
            var e = Assert.Throws<Exception>(() => resource.ExportToKsDirectory(ksDir));
            Assert.Equal("文件已损坏，请重新下载。", e.Message);
            Assert.Empty(Directory.GetFiles(ksDir));
        }

        [Fact]
        public void Vfs_RefusesAPathOutsideTheCache()
        {
            var handler = new VfsSchemeHandler().Create(null, null, "vfs",
                new Request { Url = "vfs://cache/..%2FData%2Fsettings.db" });
            var response = new Response();
            Assert.Null(handler.GetResponse(response, out var length, out _));
            Assert.Equal(404, response.StatusCode);
            Assert.Equal("File not found", response.StatusText);
            Assert.Equal(0, length);
        }
    }
}
