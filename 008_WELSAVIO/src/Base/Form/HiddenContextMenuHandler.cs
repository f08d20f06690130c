/*
 * Suppresses the browser's right-click menu. The menu model is emptied before display, and the
 * command and display callbacks report the event as handled, so nothing runs in place of the
 * default menu.
 */
using CefSharp;

namespace WELSAVIO.Base.Form
{
    public class HiddenContextMenuHandler:IContextMenuHandler
    {
        public void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            model.Clear(); //隐藏右键菜单
        }

        public bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            return true;
        }

        public void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
        {

        }

        /// <summary>
        /// Returning true tells CefSharp that display is handled here, so the default menu never
        /// appears.
        /// </summary>
        public bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return true;
        }

     
    }
}
