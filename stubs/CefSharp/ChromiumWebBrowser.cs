// Stand-in for CefSharp's WinForms browser control. No Chromium renders here (the pages are not in
// the repo): the control is a plain WinForms control that records the address it is given or
// loads, its handlers and the objects bound for its pages. Scripts the program evaluates are
// answered by ScriptHandler, which an example or test sets to play the page; without one every
// evaluation fails as a page without that script would.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        // Answers EvaluateScriptAsync for every browser: (browser, script) -> response.
        public static Func<ChromiumWebBrowser, string, JavascriptResponse> ScriptHandler { get; set; }

        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public void Load(string url)
        {
            Address = url;
            Invalidate();
        }

        // No page is drawn: the control shows the address it holds.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor);
        }

        // Answered on the calling thread, so a handler may use the program's windows freely.
        public Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null)
        {
            var handler = ScriptHandler;
            if (handler == null)
            {
                return Task.FromResult(new JavascriptResponse { Success = false, Message = "No page script answers: " + script });
            }

            try
            {
                return Task.FromResult(handler(this, script));
            }
            catch (Exception e)
            {
                // a script that throws gives a failed response, not an exception
                return Task.FromResult(new JavascriptResponse { Success = false, Message = e.Message });
            }
        }
    }
}
