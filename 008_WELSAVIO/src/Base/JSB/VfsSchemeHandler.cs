/*
 * Serves requests for a custom browser scheme from files under the app cache directory. The
 * factory wraps each CefSharp request and hands it to a resource handler. The handler strips the
 * query, checks that the path stays under the cache root, reads the whole file into memory and
 * picks a MIME type from the extension. Any exception becomes a 404 whose status text is the
 * exception message.
 */
using System;
using System.IO;
using CefSharp;
using WELSAVIO.Base.VFS;

namespace WELSAVIO.Base.JSB
{
    public class VfsSchemeHandler : ISchemeHandlerFactory
    {
        public IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request)
        {
            return new VfsResourceHandler(browser,frame,new Form.Request(request));
        }

        public class VfsResourceHandler: ResourceHandler
        {
            private readonly IRequest _request;
            private readonly IBrowser _browser;
            private readonly IFrame _frame;
            public VfsResourceHandler(IBrowser browser, IFrame frame, IRequest request) : base("text/html")
            {
                _browser = browser;
                _frame = frame;
                _request = request;
            }

            public override Stream GetResponse(IResponse response,out long responseLength ,out string redirectUrl)
            {
                try
                {
                    // Success status is set first; the catch block overwrites it with 404 if any
                    // later step throws.
                    response.StatusCode = 200;
                    response.StatusText = "OK";
                    var uri = _request.Url;
                    var pathAndQuery = Uri.UnescapeDataString(new Uri(uri).PathAndQuery);
                    if (pathAndQuery.Contains("?"))
                    {
                        pathAndQuery = pathAndQuery.Substring(0, pathAndQuery.IndexOf("?", StringComparison.Ordinal));
                    }
                    // The check runs before VFile is touched, so a path such as "/../x.txt" is
                    // never read; its FileNotFoundException ends in the catch as a 404.
                    EnsureInsideBase(Util.FS.FileSynchronizer.AppCacheDir, pathAndQuery);
                    var filePath = new VFile(Util.FS.FileSynchronizer.AppCacheDir,pathAndQuery);
                    var stream = new MemoryStream(filePath.ReadAllBytes());
                    var extension = Path.GetExtension(pathAndQuery);
                    // Sets both the response and the handler's own MimeType; a path with no
                    // extension is served as HTML.
                    response.MimeType = MimeType = string.IsNullOrEmpty(extension) ? "text/html" : GetMimeType(extension);
                    responseLength = stream.Length;
                    redirectUrl = null;
                    return stream;
                }
                catch (Exception e)
                {
                    response.StatusCode = 404;
                    response.StatusText = e.Message;
                    responseLength = 0;
                    redirectUrl = null;
                    return null;
                }
                               
            }

            /// <summary>
            /// Resolves root plus path to a full path and requires it to start with the root
            /// followed by a separator, so "C:\cache2\a" fails for root "C:\cache". The root itself
            /// also passes, and case is ignored.
            /// </summary>
            private static void EnsureInsideBase(string baseDir, string relativePath)
            {
                var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
                var full = Path.GetFullPath(Path.Combine(root, relativePath.TrimStart('/', '\\')));
                var rootWithSep = root.EndsWith(Path.DirectorySeparatorChar.ToString()) || root.EndsWith(Path.AltDirectorySeparatorChar.ToString())
                    ? root
                    : root + Path.DirectorySeparatorChar;
                if (!full.StartsWith(rootWithSep, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(full.TrimEnd(Path.DirectorySeparatorChar), root.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                {
                    throw new FileNotFoundException("File not found", relativePath);
                }
            }
        }
    }
}
