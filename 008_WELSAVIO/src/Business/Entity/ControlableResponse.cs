/*
 * Turns the result of a JavaScript call in the embedded browser into a Response that carries a
 * Paper. WrapFromJsCall peels up to three layers: the call's own success flag, then an outer JSON
 * object with isSuccess, message and data, then an inner object with status, message, data and an
 * optional userPaperId, which is kept as PreSessionId.
 */
using System.Collections.Generic;
using CefSharp;
using SYNETOR.Infrastructure.Json;
using SYNETOR.QB.DomainModel.Entity;
using WELSAVIO.Base;
using WELSAVIO.DomainModel.Business.Database.Entity;
using WELSAVIO.DomainModel.Business;


namespace WELSAVIO.Business.Entity
{
    public class ControlableResponse : Response<Paper>
    {
        public string PreSessionId { get; set; }

        public static ControlableResponse WrapFromJsCall(JavascriptResponse call)
        {
            
            if (call.Success)
            {
                // A successful call with no result counts as success, with no Paper and no session
                // id.
                if (call.Result == null)
                {
                    return new ControlableResponse
                    {
                        IsSuccess = true,
                    };
                }

                var result = JsonUtils.Deserialize<Dictionary<string, object>>(call.Result.ToString());
                // The cast unboxes, so isSuccess must hold a boolean, and a missing key throws
                // instead of reading as false.
                if (!(bool) result["isSuccess"])
                {
                    return new ControlableResponse
                    {
                        IsSuccess = false,
                        Message = result["message"].ToString(),
                    };
                }

                var data = JsonUtils.Deserialize<Dictionary<string, object>>(result["data"].ToString());
                var status = data["status"].ToString();
                var message = data["message"].ToString();
                // Only the exact status "success" counts. For example, an inner status of "fail"
                // with message "x" gives IsSuccess false, Message "x" and no Data.
                var response = new ControlableResponse
                {
                    IsSuccess = status == "success",
                    Message = message,
                };
                if (response.IsSuccess)
                {
                    var paper = JsonUtils.Deserialize<Paper>(data["data"].ToString());
                    response.Data = paper;
                    response.PreSessionId = data.ContainsKey("userPaperId") ? data["userPaperId"].ToString() : null;
                }
                return response;
            }

            return new ControlableResponse
            {
                IsSuccess = false,
                Message = call.Message
            };
        }
    }
}
