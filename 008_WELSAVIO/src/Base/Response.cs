using System;
using System.Collections.Generic;
using CefSharp;
using SYNETOR.Infrastructure.Json;

namespace WELSAVIO.Base
{
    /// <summary>
    /// 页面脚本调用服务端接口的结果：脚本返回 {isSuccess, message, data}，data 为服务端的 {status, message, data}
    /// </summary>
    public class Response<T>
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }

        /// <summary>
        /// 失败时以 Message 抛出异常，成功时返回自身
        /// </summary>
        public Response<T> ThrowIfFailure()
        {
            if (!IsSuccess)
            {
                throw new Exception(Message);
            }

            return this;
        }

        public static Response<T> WrapFromJsCall(JavascriptResponse call)
        {
            if (!call.Success)
            {
                return new Response<T>
                {
                    IsSuccess = false,
                    Message = call.Message
                };
            }

            if (call.Result == null)
            {
                return new Response<T>
                {
                    IsSuccess = true
                };
            }

            var result = JsonUtils.Deserialize<Dictionary<string, object>>(call.Result.ToString());
            if (!(bool) result["isSuccess"])
            {
                return new Response<T>
                {
                    IsSuccess = false,
                    Message = result["message"].ToString()
                };
            }

            var data = JsonUtils.Deserialize<Dictionary<string, object>>(result["data"].ToString());
            var response = new Response<T>
            {
                IsSuccess = data["status"].ToString() == "success",
                Message = data["message"].ToString()
            };
            if (response.IsSuccess && data.ContainsKey("data") && data["data"] != null)
            {
                response.Data = JsonUtils.Deserialize<T>(data["data"].ToString());
            }

            return response;
        }
    }
}
