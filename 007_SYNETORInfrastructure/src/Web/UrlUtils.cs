namespace SYNETOR.Infrastructure.Web
{
    public static class UrlUtils
    {
        /// <summary>
        /// A URL is relative when it has no scheme (no ':') and does not start at the site root
        /// ('/' or '\'); "a/b.aspx" and "~/b.aspx" are relative, "/a/b.aspx" and "http://x/b" are
        /// not.
        /// </summary>
        public static bool IsRelativeUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url.IndexOf(':') >= 0)
            {
                return false;
            }
            return url[0] != '/' && url[0] != '\\';
        }
    }
}
