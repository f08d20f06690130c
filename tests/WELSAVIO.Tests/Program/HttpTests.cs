using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using MMSystem.MMS.Http;
using WELSAVIO.Base.Util.Net;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J10: form posts and multipart uploads to the server.</summary>
    public class HttpTests
    {
        [Fact]
        public void Post_SendsTheFormAndReturnsTheAnswer_OrNullWhenTheServerIsAway()
        {
            string contentType = null;
            string url;
            using (var server = new LocalServer((request, body, response) =>
                   {
                       contentType = request.ContentType;
                       return Encoding.UTF8.GetBytes("{\"isSuccess\":true}");
                   }))
            {
                url = server.Url + "/api/user/login";
                Assert.Equal("{\"isSuccess\":true}", HttpUtil.Post(url, new Dictionary<string, object> { { "account", "stu01" }, { "pwd", "1" } }));
                Assert.Equal("account=stu01&pwd=1", server.Bodies[0]);
                Assert.Equal("application/x-www-form-urlencoded", contentType);
                HttpUtil.Post(url, new Dictionary<string, object> { { "records", "[{\"a\":\"1&b=2\"}]" } });
                Assert.Equal("records=%5B%7B%22a%22%3A%221%26b%3D2%22%7D%5D", server.Bodies[1]);

                HttpUtil.State state = HttpUtil.State.Failed;
                string result = null;
                var done = new ManualResetEvent(false);
                HttpUtil.PostAsync(url, new Dictionary<string, object> { { "a", 1 } }, (s, r) =>
                {
                    state = s;
                    result = r;
                    done.Set();
                });
                Assert.True(done.WaitOne(30000));
                Assert.Equal(HttpUtil.State.Success, state);
                Assert.Equal("{\"isSuccess\":true}", result);
            }

            Assert.Null(HttpUtil.Post(url, "a=1"));
        }

        [Fact]
        public void UploadFile_SendsFieldsAndFileAsMultipart()
        {
            var file = Path.Combine(ProgramKit.TempDir(), "答题.docx");
            File.WriteAllText(file, "file content");
            string contentType = null, token = null;
            using (var server = new LocalServer((request, body, response) =>
                   {
                       contentType = request.ContentType;
                       token = request.Headers["token"];
                       return Encoding.UTF8.GetBytes("ok");
                   }))
            {
                var answer = HttpUtil.UploadFile(server.Url + "/api/upload", new Dictionary<string, string> { { "itemId", "IT1" } },
                    new Dictionary<string, string> { { "file", file }, { "missing", file + ".none" } },
                    new Dictionary<string, string> { { "token", "T1" } });

                Assert.Equal("ok", answer);
                Assert.Equal("T1", token);
                Assert.StartsWith("multipart/form-data; boundary=", contentType);
                var body = server.Bodies[0];
                Assert.Contains("Content-Disposition: form-data; name=\"itemId\"\r\n\r\nIT1\r\n", body);
                Assert.Contains("name=\"file\"; filename*=UTF-8''%e7%ad%94%e9%a2%98.docx", body);
                Assert.Contains("\r\n\r\nfile content\r\n", body);
                Assert.DoesNotContain("name=\"missing\"", body);
                Assert.EndsWith("------WebKitFormBoundaryDC1yG6JgmfP6mi9T--\r\n", body);
            }
        }

        [Fact]
        public void Upload_StopsWhenCancelled()
        {
            using (var server = new LocalServer((request, body, response) => null))
            {
                var cancel = new CancellationTokenSource();
                cancel.Cancel();
                var files = new Dictionary<string, FormUploader.StreamFormValue>
                {
                    { "file", new FormUploader.StreamFormValue { FileName = "a.txt", Stream = new MemoryStream(new byte[10]) } }
                };
                var e = Assert.Throws<Exception>(() => FormUploader.Upload(cancel.Token, server.Url + "/api/upload", null, null, files, out HttpWebRequest _));
                Assert.Equal("User canceled", e.Message);
            }
        }
    }
}
