using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using log4net;

namespace WELSAVIO.Base.Util.FS
{
    public class HttpFetcher : IFileFetcher
    {
        private readonly ILog _log = LogManager.GetLogger(typeof(FileSynchronizer));

        public Stream Fetch(string remoteFileUrl, out RemoteFileInfo remoteFileInfo)
        {
            try
            {
                var info = new RemoteFileInfo();
                var res = (HttpWebRequest) WebRequest.Create(remoteFileUrl);
                res.Proxy = new WebProxy();
                var response = res.GetResponse();
                var extras = info.Extras = new Dictionary<string, string>();
                foreach (var key in response.Headers.AllKeys)
                {
                    extras[key] = response.Headers[key];
                }

                var ret = response.GetResponseStream();
                remoteFileInfo = info;
                return ret;
            }
            catch (Exception e)
            {
                if (e.Message != null && e.Message.Contains("Could not establish trust relationship for the SSL/TLS secure channel"))
                {
                    throw new Exception("系统日期错误，请调整后重试！");
                }
                throw;
            }
        }
    }
}
