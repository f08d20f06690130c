using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace WELSAVIO.Base.Util.Net
{
    public class FormUploader
    {
        public class StreamFormValue
        {
            public Stream Stream { get; set; }
            public String FileName { get; set; }
        }

        public class FileForm
        {
            public byte[] FileStart { get; set; }
            public Stream FileStream { get; set; }
            public byte[] FileEnd { get; set; }
        }

        /// <summary>
        /// 保存数据流至远程服务器
        /// </summary>
        /// <param name="url">上传URL</param>
        /// <param name="formData">普通表单数据</param>
        /// <param name="headers">请求头</param>
        /// <param name="files">上传文件</param>
        /// <param name="cancelable">是否可以取消此上传操作</param>
        public static WebResponse Upload(CancellationToken cancelable, String url, Dictionary<String, String> formData, Dictionary<String, String> headers, Dictionary<String, StreamFormValue> files, out HttpWebRequest outRequest)
        {
            ServicePointManager.DefaultConnectionLimit = 200;
            ServicePointManager.MaxServicePoints = 100;
            WebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                request = outRequest = (HttpWebRequest) WebRequest.Create(url);

                request.AllowWriteStreamBuffering = false;
                request.Method = WebRequestMethods.Http.Post;

                request.KeepAlive = false;
                request.Timeout = (int) TimeSpan.FromMinutes(1).TotalMilliseconds;
                request.ReadWriteTimeout = (int) TimeSpan.FromMinutes(3).TotalMilliseconds;
                request.ServicePoint.Expect100Continue = false;

                if (headers != null)
                    foreach (var item in headers)
                    {
                        request.Headers.Add(item.Key, item.Value);
                    }

                request.ContentType = "multipart/form-data; boundary=----WebKitFormBoundaryDC1yG6JgmfP6mi9T";

                var formParameterPairs = new List<KeyValuePair<String, Object>>();

                if (formData != null && formData.Count > 0)
                {
                    foreach (var item in formData)
                    {
                        formParameterPairs.Add(new KeyValuePair<string, object>(item.Key, item.Value));
                    }
                }

                var formPart = EncodeFormData("----WebKitFormBoundaryDC1yG6JgmfP6mi9T", formParameterPairs);
                var boundaryBytes = Encoding.ASCII.GetBytes("------WebKitFormBoundaryDC1yG6JgmfP6mi9T--\r\n");
                List<FileForm> fileFormList = new List<FileForm>();
                foreach (var key in files.Keys)
                {
                    var streamFormValue = files[key];
                    var builder = new StringBuilder();
                    builder.Append("--").Append("----WebKitFormBoundaryDC1yG6JgmfP6mi9T").Append("\r\n");
                    builder.Append("Content-Disposition: form-data; name=\"" + key + "\"; " +
                                    "filename*=UTF-8''" + HttpUtility.UrlEncode(streamFormValue.FileName, Encoding.UTF8)).Append("\r\n");
                    builder.Append("Content-MediaType: application/octet-stream").Append("\r\n");
                    builder.Append("\r\n");
                    byte[] fileStart = Encoding.ASCII.GetBytes(builder.ToString());
                    byte[] fileEnd = Encoding.ASCII.GetBytes("\r\n");
                    FileForm fileForm = new FileForm() { FileStart = fileStart, FileEnd = fileEnd, FileStream = streamFormValue.Stream };
                    fileFormList.Add(fileForm);
                }

                long length = computeLength(formPart, boundaryBytes, fileFormList);

                request.ContentLength = length;

                Stream requestStream = null;
                using (var _ = requestStream = request.GetRequestStream())
                {
                    requestStream.Write(formPart, 0, formPart.Length);
                    writeFileData(cancelable, fileFormList, requestStream);
                    requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    response = request.GetResponse();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                if (response != null)
                {
                    response.Close();
                }

                if (request != null)
                {
                    request.Abort();
                }

                throw;
            }

            return response;
        }


        private static byte[] EncodeFormData(string boundary, IEnumerable<KeyValuePair<string, object>> parametersPair)
        {
            var stringBuilder = new StringBuilder();
            foreach (var pair in parametersPair)
            {
                String key = pair.Key;
                Object value = pair.Value;
                stringBuilder.Append("--").Append(boundary);
                stringBuilder.Append("\r\n");
                stringBuilder.Append("Content-Disposition: form-data; name=\"" + key + "\"");
                stringBuilder.Append("\r\n\r\n");
                stringBuilder.Append(value);
                stringBuilder.Append("\r\n");
            }

            return Encoding.UTF8.GetBytes(stringBuilder.ToString());
        }

        private static long computeLength(byte[] formPart, byte[] boundaryBytes, List<FileForm> fileFormList)
        {
            long length = formPart.Length + boundaryBytes.Length;
            foreach (var fileForm in fileFormList)
            {
                length += fileForm.FileStart.Length;
                length += fileForm.FileEnd.Length;
                length += fileForm.FileStream.Length;
            }

            return length;
        }

        private static void writeFileData(CancellationToken cancelable, List<FileForm> fileFormList, Stream requestStream)
        {
            foreach (var fileForm in fileFormList)
            {
                requestStream.Write(fileForm.FileStart, 0, fileForm.FileStart.Length);
                int len;
                var buf = new byte[0x1000];
                while ((len = fileForm.FileStream.Read(buf, 0, buf.Length)) != 0)
                {
                    if (cancelable.IsCancellationRequested)
                    {
                        throw new Exception("User canceled");
                    }

                    requestStream.Write(buf, 0, len);
                }

                requestStream.Write(fileForm.FileEnd, 0, fileForm.FileEnd.Length);
            }
        }
    }
}
