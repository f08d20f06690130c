/*
 * Handles browser window lifetime events for a WebForm. Every popup request is cancelled and its
 * target address is loaded in the frame that asked for it, and the close hook returns false so
 * default closing goes ahead.
 */
using CefSharp;
using WELSAVIO.Base.Form;

namespace WELSAVIO.Base.JSB
{
    public class NativeWindowWrapper : ILifeSpanHandler
    {
        private WebForm outerForm;

        public NativeWindowWrapper(WebForm webForm)
        {
            outerForm = webForm;
        }

        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl,
            string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture,
            IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings,
            ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // Returning true cancels the popup, so newBrowser still has to be assigned; the
            // requesting frame navigates in place instead.
            frame.LoadUrl(targetUrl);
            newBrowser = null;
            return true;
        }
        public void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {

        }

        public bool DoClose(CefSharp.IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser)
        {
            return false;
        }

        public void OnBeforeClose(CefSharp.IWebBrowser chromiumWebBrowser, CefSharp.IBrowser browser)
        {
        }
    }
}
