// Stand-in for the CefSharp handler interfaces the program implements (HiddenContextMenuHandler,
// NativeWindowWrapper, VfsSchemeHandler) and the browser objects passed to them, with only the
// members the program uses. No Chromium runs here, so nothing calls the handlers by itself: an
// example or test plays the browser's part and calls them.
using System.IO;

namespace CefSharp
{
    public interface IWebBrowser
    {
        string Address { get; }
    }

    public interface IBrowser
    {
    }

    public interface IFrame
    {
        void LoadUrl(string url);
    }

    public interface IContextMenuParams
    {
    }

    public interface IMenuModel
    {
        bool Clear();
    }

    public interface IRunContextMenuCallback
    {
    }

    public enum CefMenuCommand
    {
    }

    public enum CefEventFlags
    {
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);

        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public enum WindowOpenDisposition
    {
    }

    public interface IPopupFeatures
    {
    }

    public interface IWindowInfo
    {
    }

    public interface IBrowserSettings
    {
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);

        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);

        bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);

        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
    }

    public interface IRequest
    {
        string Url { get; }
    }

    public interface IResponse
    {
        int StatusCode { get; set; }

        string StatusText { get; set; }

        string MimeType { get; set; }
    }

    // Answers the requests of a registered scheme (CefCustomScheme) with a resource handler.
    public interface ISchemeHandlerFactory
    {
        IResourceHandler Create(IBrowser browser, IFrame frame, string schemeName, IRequest request);
    }

    // The resource for one request: its content stream, length and status (set on the response).
    public interface IResourceHandler
    {
        Stream GetResponse(IResponse response, out long responseLength, out string redirectUrl);
    }

    public abstract class ResourceHandler : IResourceHandler
    {
        protected ResourceHandler(string mimeType)
        {
            MimeType = mimeType;
        }

        public string MimeType { get; set; }

        // The MIME type of a file extension ("css" or ".css"), from the framework's own table.
        public static string GetMimeType(string extension)
        {
            return System.Web.MimeMapping.GetMimeMapping("file." + extension.TrimStart('.'));
        }

        public abstract Stream GetResponse(IResponse response, out long responseLength, out string redirectUrl);
    }
}
