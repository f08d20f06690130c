using CefSharp;

namespace WELSAVIO.Base.Form
{
    /// <summary>
    /// 请求的副本：浏览器传入的请求对象在处理器创建后即失效，处理时读取此副本
    /// </summary>
    public class Request : IRequest
    {
        public Request(IRequest request)
        {
            Url = request.Url;
        }

        public string Url { get; }
    }
}
