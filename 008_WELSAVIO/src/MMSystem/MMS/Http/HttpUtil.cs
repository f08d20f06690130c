/*
 * Sends HTTP form posts and multipart file uploads and returns the response body as text. The
 * dictionary Post url-encodes its pairs into one form body and hands it to the string Post, which
 * catches every error and returns null on an exception or a non-OK status. PostAsync runs that
 * same chain on a thread-pool thread and reports through a callback. UploadFile opens each
 * existing file path as a stream and passes them to FormUploader.Upload. It then reads the reply
 * and closes the response, the request and every file stream it opened, whether the upload
 * succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using WELSAVIO.Base.Util.Net;
namespace MMSystem.MMS.Http
{
    public class HttpUtil
    {
        /// <summary>
        /// Called once per PostAsync with Failed and a null result when Post returned null, or
        /// Failed and an empty string when Post itself threw.
        /// </summary>
        public delegate void CallBackDelegate(State state,string result);
        public enum State
        {
            Success=0,
            Failed=1
        }
        public static string Post(string url,string postData)
        {
            // Stays null unless the server answers 200 and the body is read; exceptions, including
            // the WebException GetResponse raises for error statuses, are only written to the
            // console.
            string result = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // 30000 ms, so a server that stays silent for 30 seconds makes the call fail and
                // return null.
                request.Timeout = 30000;
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] binaryData = Encoding.UTF8.GetBytes(postData);
                // Must be the UTF-8 byte count, not the character count: "a=é" is 3 characters but
                // 4 bytes.
                request.ContentLength = binaryData.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(binaryData, 0, binaryData.Length);
                    requestStream.Close();
                }

                // This using spans the whole if statement, so the response is disposed after the
                // body is read and also when the status is not OK.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var sr = new StreamReader(response.GetResponseStream(),Encoding.UTF8))
                    {
                        result= sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return result;
        }
        public static string Post(string url, Dictionary<string, object> formData)
        {
            StringBuilder sb=new StringBuilder();
            // For {"a":1,"b":"x y"} this builds "a=1&b=x+y&", since WebUtility.UrlEncode turns
            // spaces into '+'; a null value becomes "b=" through Convert.ToString.
            foreach (KeyValuePair<string, object> item in formData)
            {
                sb.Append(WebUtility.UrlEncode(item.Key)).Append('=').Append(WebUtility.UrlEncode(Convert.ToString(item.Value))).Append('&');
            }
            // Drops the trailing '&'; an empty dictionary posts an empty body.
            if (sb.Length>0)
            {
                sb.Remove(sb.Length-1, 1);
            }
            return Post(url, sb.ToString());
        }
        public static void PostAsync(string url, Dictionary<string, object> formData,CallBackDelegate callBack)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                // These defaults are what the callback gets if Post throws before assigning, for
                // example on a null formData.
                string result = string.Empty;
                State state = State.Failed;
                try
                {
                     result = Post(url, formData);
                     state= result==null?State.Failed:State.Success;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                finally
                {
                    // The finally makes the callback run exactly once, on the pool thread rather
                    // than the caller's thread, even after an exception.
                    callBack?.Invoke(state,result);
                }
            });
        }

        /// <summary>
        /// Each stream gets its own try, so a null entry or a failing Close does not stop the
        /// remaining streams from being closed.
        /// </summary>
        public static void CloseStreams(List<Stream> streams)
        {
            foreach (Stream stream in streams)
            {
                try
                {
                    if (stream!=null)
                    {
                        stream.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// fileFormDic maps form field names to local file paths; paths that do not exist are
        /// skipped silently rather than failing the upload.
        /// </summary>
        public static string UploadFile(string url, Dictionary<string, string> formDic, Dictionary<string, string> fileFormDic,Dictionary<string,string> headersDic)
        {
            // Every opened file stream is recorded here so the outer finally can close it even
            // when Upload throws.
            List<Stream> fileStreams=new List<Stream>();
            try
            {
                Dictionary<string, FormUploader.StreamFormValue> fileStreamDic = new Dictionary<string, FormUploader.StreamFormValue>();
                if (fileFormDic != null)
                {
                    foreach (var item in fileFormDic)
                    {
                        string key = item.Key;
                        string filePath = item.Value;
                        if (File.Exists(filePath))
                        {
                            // FileShare.ReadWrite lets the file be read while another process
                            // still has it open for writing.
                            FileStream fileStream=new FileStream(filePath,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                            fileStreams.Add(fileStream);
                            fileStreamDic.Add(key, new FormUploader.StreamFormValue()
                            {
                                FileName = Path.GetFileName(filePath),
                                Stream = fileStream
                            });
                        }
                    }
                }

                // A default CancellationToken can never be cancelled; the request handed back
                // through out is aborted in the finally below.
                WebResponse response=WELSAVIO.Base.Util.Net.FormUploader.Upload(new CancellationToken(),url, formDic,headersDic,
                    fileStreamDic, out HttpWebRequest request);
                try
                {
                    Stream responseStream = response?.GetResponseStream();
                    if (responseStream != null)
                    {
                        using (var streamReader = new StreamReader(responseStream))
                        {
                            // Returning here still runs both finally blocks, so the response, the
                            // request and the file streams are all released.
                            return streamReader.ReadToEnd();
                        }
                    }
                }
                finally
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (request != null)
                    {
                        request.Abort();
                    }
                }
                // Reached only when Upload gave no response or the response had no stream.
                return null;
            }
            finally
            {
                CloseStreams(fileStreams);
            }
        }

    }
}
