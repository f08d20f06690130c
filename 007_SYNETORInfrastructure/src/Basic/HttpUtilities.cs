/*
 * Decides whether the current ASP.NET request is for a given page. A page URL that
 * UrlUtils.IsRelativeUrl accepts is first combined with the application path. The query string is
 * then dropped, and the result is compared case-insensitively with the request path. If the URL
 * contains percent-escapes, the comparison is retried after decoding, first as UTF-8 and then with
 * the request's content encoding.
 */
using System;
using System.Globalization;
using System.Web;

namespace SYNETOR.Infrastructure.Basic
{
    public static class HttpUtilities
    {
        public static string GetCompleteUrlPath(HttpContext context, string pageUrl)
        {
            // Null or empty input yields an empty string rather than the application path.
            if (string.IsNullOrEmpty(pageUrl))
            {
                return string.Empty;
            }
            if (SYNETOR.Infrastructure.Web.UrlUtils.IsRelativeUrl(pageUrl))
            {
                pageUrl = VirtualPathUtility.Combine(context.Request.ApplicationPath, pageUrl);
            }
            return pageUrl;
        }

        /// <summary>
        /// 检查是否在指定页面上.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pageUrl"></param>
        /// <returns></returns>
        public static bool AccessingPage(HttpContext context, string pageUrl)
        {
            if (!string.IsNullOrEmpty(pageUrl))
            {
                pageUrl = GetCompleteUrlPath(context, pageUrl);
                if (string.IsNullOrEmpty(pageUrl))
                {
                    return false;
                }
                // Request.Path excludes the query string, so the query is cut before comparing;
                // "/a/b.aspx?id=3" becomes "/a/b.aspx".
                int index = pageUrl.IndexOf('?');
                if (index >= 0)
                {
                    pageUrl = pageUrl.Substring(0, index);
                }
                string requestPath = context.Request.Path;
                if (string.Compare(
                        requestPath, pageUrl, 
                        true, CultureInfo.InvariantCulture) == 0)
                {
                    return true;
                }
                // Decoding is tried only when escapes are present; for example, "%20" in the URL
                // must match a literal space in the request path.
                if (pageUrl.IndexOf('%') >= 0)
                {
                    string unescapedPageUrl = HttpUtility.UrlDecode(pageUrl);
                    if (string.Compare(
                            requestPath, unescapedPageUrl,
                            true, CultureInfo.InvariantCulture) == 0)
                    {
                        return true;
                    }
                    // A second attempt uses the request's own ContentEncoding, which matters when
                    // the escapes encode a charset other than UTF-8.
                    unescapedPageUrl = HttpUtility.UrlDecode(pageUrl, context.Request.ContentEncoding);
                    if (string.Compare(
                            requestPath, unescapedPageUrl,
                            true, CultureInfo.InvariantCulture) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
