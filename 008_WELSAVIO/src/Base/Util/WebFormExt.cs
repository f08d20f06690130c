using CefSharp;
using WELSAVIO.Base.Form;

namespace WELSAVIO.Base.Util
{
    public static class WebFormExt
    {
        public static JavascriptResponse ExecuteJavascript(this WebForm form, string script)
        {
            var task = form.GetBrowser().EvaluateScriptAsync(script);
            task.Wait();
            return task.Result;
        }

        public static JavascriptResponse ExecuteJavascript(this string script, WebForm form)
        {
            return form.ExecuteJavascript(script);
        }
    }
}
