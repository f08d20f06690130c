using System;
using System.Collections.Generic;

namespace WELSAVIO.Base.Util.FS
{
    public class RemoteFileInfo
    {
        public String Url { get; set; }

        public Dictionary<String, String> Extras { get; set; }

        public RemoteFileInfo(String url, Dictionary<String, String> extras)
        {
            this.Url = url;
            this.Extras = extras;
        }

        public RemoteFileInfo()
        {
        }
    }
}
