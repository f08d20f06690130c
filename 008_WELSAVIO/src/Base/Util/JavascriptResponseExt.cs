using CefSharp;

namespace WELSAVIO.Base.Util
{
    public static class JavascriptResponseExt
    {
        public static Response<T> ToResponse<T>(this JavascriptResponse jsResponse)
        {
            return Response<T>.WrapFromJsCall(jsResponse);
        }
    }
}
