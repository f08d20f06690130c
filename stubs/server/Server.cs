// Stand-in for the remote server the program and its pages talk to (not in the repo): an HttpListener on
// 127.0.0.1 serving the sample data folder (data/: users, exam notices, papers, resource files) and answering
// the form POSTs and multipart uploads of the exercise and exam pages, in the {status, message, data} shape.
// Resource files go out with the x-oss-hash-crc64ecma header (CRC-64/ECMA as the storage service computes it);
// papers go out with each resource's URL and SHA1 filled in. Sessions, saved replies and uploaded files are
// kept in memory and given back on a resume (lastScore).
// Usage: mono Server.exe [port, default 18090] [data folder, default data/ beside the program]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class Server : IDisposable
    {
        private class Session
        {
            public string Id, Key;
            public bool Finished;
            public readonly Dictionary<string, JObject> Records = new Dictionary<string, JObject>();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _data;
        private readonly List<Session> _sessions = new List<Session>();
        private readonly Dictionary<string, byte[]> _uploads = new Dictionary<string, byte[]>();

        public string Url { get; }

        public Server(int port, string dataDir)
        {
            _data = dataDir;
            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            var dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 18090, dir);
            Console.WriteLine("Serving " + dir + " at " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);

                byte[] answer;
                if (context.Request.HttpMethod == "GET")
                {
                    answer = path.StartsWith("/uploads/") ? Upload(path) : File.ReadAllBytes(DataFile(path.Substring("/files/".Length)));
                    response.Headers["x-oss-hash-crc64ecma"] = Crc64(answer).ToString();
                }
                else
                {
                    var segments = path.Trim('/').Split('/');
                    var form = (context.Request.ContentType ?? "").StartsWith("multipart/")
                        ? Multipart(body.ToArray(), context.Request.ContentType)
                        : Form(Encoding.UTF8.GetString(body.ToArray()));
                    answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Post(segments[segments.Length - 2], segments.Last(), form)));
                    response.ContentType = "application/json; charset=utf-8";
                }

                response.OutputStream.Write(answer, 0, answer.Length);
            }
            catch (Exception e)
            {
                response.StatusCode = e is FileNotFoundException || e is KeyNotFoundException ? 404 : 500;
            }

            response.Close();
        }

        private byte[] Upload(string path)
        {
            lock (_uploads)
            {
                return _uploads[path];
            }
        }

        private string DataFile(string name)
        {
            var file = Path.GetFullPath(Path.Combine(_data, "files", name));
            if (!file.StartsWith(Path.GetFullPath(Path.Combine(_data, "files")) + Path.DirectorySeparatorChar))
            {
                throw new FileNotFoundException(name);
            }

            return file;
        }

        private JObject Post(string module, string action, Dictionary<string, object> form)
        {
            lock (_sessions)
            {
                switch (action == "queryPaper" ? module + "/" + action : action)
                {
                    case "login":
                        var user = Data("users.json")[(string)form["account"]];
                        if (user == null || (string)user["pwd"] != (string)form["pwd"])
                        {
                            return Reply(null, "账号或密码错误");
                        }

                        user["pwd"].Parent.Remove();
                        return Reply(user);
                    case "getPaper":
                        var reply = Reply(Paper((string)form["paperId"]));
                        var open = Find(module + "/" + form["paperId"]);
                        if (open != null)
                        {
                            reply["userPaperId"] = open.Id;
                        }

                        return reply;
                    case "saveUserPaper":
                        return Reply(new JObject { ["userPaperRecordId"] = Start(module + "/" + form["paperId"]).Id });
                    case "examLogin":
                    case "experience/queryPaper":
                        var notice = (JObject)Data("notices.json")[(string)form["noticeId"]];
                        var last = Find("exam/" + form["noticeId"] + "/" + form["ticket"]);
                        notice["KsTicketNumber"] = (string)form["ticket"];
                        notice["KsName"] = (string)form["name"];
                        notice["NoticeId"] = (string)form["noticeId"];
                        notice["Pid"] = notice["pid"];
                        notice["PaperData"] = Paper((string)notice["pid"]).ToString(Formatting.None);
                        notice["isHave"] = last != null;
                        notice["userPaperId"] = last?.Id;
                        return Reply(notice);
                    case "saveUserPapar":
                        var passwords = Data("notices.json")[(string)form["noticeId"]];
                        return Reply(new JObject
                        {
                            ["userPaperId"] = Start("exam/" + form["noticeId"] + "/" + form["ticket"]).Id,
                            ["endpwd"] = passwords["endpwd"],
                            ["delayPwd"] = passwords["delayPwd"]
                        });
                    case "saveUserPagerScore":
                    case "saveUserPaperRecord":
                        var session = _sessions.First(s => s.Id == (string)form["userPaperId"]);
                        foreach (JObject record in JArray.Parse((string)form["records"]))
                        {
                            session.Records[(string)record["itemId"]] = record;
                        }

                        session.Finished = (string)form["finish"] == "true";
                        return Reply(new JObject { ["score"] = session.Records.Values.Sum(r => (double?)r["score"] ?? 0) });
                    case "lastScore":
                        var saved = _sessions.FirstOrDefault(s => s.Id == (string)form["userPaperId"]);
                        if (saved == null)
                        {
                            return Reply(null, "没有作答记录");
                        }

                        var state = new JObject();
                        foreach (var type in new[] { "choose", "work", "xml", "ppt" })
                        {
                            state[type] = new JArray(saved.Records.Values.Where(r => (string)r["type"] == type));
                        }

                        return Reply(state);
                    case "resourceFile":
                        var file = (KeyValuePair<string, byte[]>)form["file"];
                        var url = "/uploads/" + Guid.NewGuid().ToString("N") + "/" + file.Key;
                        lock (_uploads)
                        {
                            _uploads[url] = file.Value;
                        }

                        return Reply(new JObject { ["url"] = Url + url, ["crc64"] = Crc64(file.Value).ToString() });
                    default:
                        return Reply(null, "未知的请求：" + module + "/" + action);
                }
            }
        }

        private static JObject Reply(JToken data, string failure = null)
        {
            return new JObject { ["status"] = failure == null ? "success" : "fail", ["message"] = failure ?? "", ["data"] = data };
        }

        private JObject Data(string file)
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(_data, file)));
        }

        private Session Find(string key)
        {
            return _sessions.LastOrDefault(s => s.Key == key && !s.Finished);
        }

        private Session Start(string key)
        {
            var session = new Session { Id = "UP" + (_sessions.Count + 1), Key = key };
            _sessions.Add(session);
            return session;
        }

        // The paper with every resource's URL (relative to files/ in the data folder) made absolute and its SHA1 set.
        private JObject Paper(string paperId)
        {
            var paper = JObject.Parse(File.ReadAllText(Path.Combine(_data, "papers", Path.GetFileName(paperId) + ".json")));
            foreach (var data in paper.Descendants().OfType<JProperty>().Where(p => p.Name == "ResourceData").Select(p => p.Value))
            {
                var name = (string)data["Url"];
                data["Url"] = Url + "/files/" + name;
                using (var sha1 = SHA1.Create())
                {
                    data["DataHash"] = BitConverter.ToString(sha1.ComputeHash(File.ReadAllBytes(DataFile(name)))).Replace("-", "");
                }
            }

            return paper;
        }

        private static Dictionary<string, object> Form(string body)
        {
            return body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0].Replace('+', ' ')),
                    pair => (object)Uri.UnescapeDataString(pair.Length > 1 ? pair[1].Replace('+', ' ') : ""));
        }

        // multipart/form-data: text fields as strings, files as (file name, content); read byte for byte through Latin-1.
        private static Dictionary<string, object> Multipart(byte[] body, string contentType)
        {
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            var boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=", StringComparison.Ordinal) + 9);
            var form = new Dictionary<string, object>();
            foreach (var part in latin1.GetString(body).Split(new[] { boundary }, StringSplitOptions.None))
            {
                var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0)
                {
                    continue;
                }

                var headers = part.Substring(0, split);
                var content = latin1.GetBytes(part.Substring(split + 4, part.Length - split - 6));
                var file = Regex.Match(headers, "filename\\*=UTF-8''([^\\r;]*)|filename=\"([^\"]*)\"");
                form[Regex.Match(headers, " name=\"([^\"]*)\"").Groups[1].Value] = file.Success
                    ? new KeyValuePair<string, byte[]>(Uri.UnescapeDataString((file.Groups[1].Value + file.Groups[2].Value).Replace('+', ' ')), content)
                    : (object)Encoding.UTF8.GetString(content);
            }

            return form;
        }

        // CRC-64/ECMA-182 in its reflected form with all-ones start and end (CRC-64/XZ), as the header carries it.
        public static ulong Crc64(byte[] data)
        {
            var crc = ulong.MaxValue;
            foreach (var b in data)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    crc = (crc >> 1) ^ (0xC96C5795D7870F42UL & (0UL - (crc & 1)));
                }
            }

            return ~crc;
        }
    }
}
