using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace WinPos.Common
{
    /// <summary>
    /// JSON calls to the back-end web APIs. App id and key go out under the header names RequestAPI
    /// uses, and blank ones are left out. An HTTP error reply gives its body as a success would;
    /// no reply at all throws ApiException.
    /// </summary>
    public class WebAPIUtil : IDisposable
    {
        public string WebApiHelper(string url, string json, string appId = "", string appKey = "", bool isAccessToken = false, bool isRemoteParams = false)
        {
            return Send("POST", url, json, appId, appKey);
        }

        public string PutWebApiHelper(string url, string json, string appId, string appKey)
        {
            return Send("PUT", url, json, appId, appKey);
        }

        /// <summary>
        /// Posts in the background and returns at once; the reply and any failure are dropped.
        /// </summary>
        public void WebApiHelperNoWaiting(string url, string json, string appId, string appKey)
        {
            Task.Run(() => Send("POST", url, json, appId, appKey));
        }

        /// <summary>
        /// The customer and address services take the [APIBillingAddress] Auth value instead of an
        /// app id and key.
        /// </summary>
        public string WebApiBillingHelper(string url, string json)
        {
            using (Config config = new Config())
            {
                return Send("POST", url, json, null, null, config.getAuthBillingAddress());
            }
        }

        /// <summary>
        /// The stock service runs the procedure named by its code, e.g. POST {url}/SP152.
        /// </summary>
        public string WebStockApiHelper(string url, string json, string appId, string appKey, string procedureCode)
        {
            return Send("POST", url.TrimEnd('/') + "/" + procedureCode, json, appId, appKey);
        }

        /// <summary>
        /// GET {url}/{node}/{operation}/{branchId}?k=v&amp;..., the reply read into T.
        /// </summary>
        public T GetWebAPI<T>(string url, string node, string operation, string appId, string appKey, string branchId, Hashtable ht, bool isAccessToken = false, bool isRemoteParams = false, bool ReqType = false)
        {
            return JsonHelper.JsonDeserialize<T>(Send("GET", BuildUrl(url, node, operation, branchId, ht), null, appId, appKey));
        }

        public T DeleteWebAPI<T>(string url, string node, string operation, string appId, string appKey, string branchId, Hashtable ht)
        {
            return JsonHelper.JsonDeserialize<T>(Send("DELETE", BuildUrl(url, node, operation, branchId, ht), null, appId, appKey));
        }

        /// <summary>
        /// Posts the form fields and the file {folder}/{fileName}.pdf as multipart/form-data to
        /// {url}/{node}/{operation}.
        /// </summary>
        public HttpStatusCode WebApiUploadFile(string url, string node, string operation, string folder, string fileName, Hashtable form)
        {
            using (HttpClient client = new HttpClient())
            using (MultipartFormDataContent content = new MultipartFormDataContent())
            {
                foreach (DictionaryEntry field in form)
                {
                    content.Add(new StringContent(Convert.ToString(field.Value)), field.Key.ToString());
                }
                content.Add(new ByteArrayContent(File.ReadAllBytes(Path.Combine(folder, fileName + ".pdf"))), "file", fileName + ".pdf");
                return client.PostAsync(string.Join("/", url.TrimEnd('/'), node, operation), content).Result.StatusCode;
            }
        }

        private static string BuildUrl(string url, string node, string operation, string branchId, Hashtable ht)
        {
            StringBuilder path = new StringBuilder(string.Join("/", url.TrimEnd('/'), node, operation, branchId));
            if (ht != null)
            {
                foreach (DictionaryEntry param in ht)
                {
                    path.Append(path.ToString().Contains("?") ? "&" : "?").Append(param.Key).Append("=").Append(param.Value);
                }
            }
            return path.ToString();
        }

        private static string Send(string method, string url, string json, string appId, string appKey, string authorization = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.ContentType = "application/json; charset=UTF-8";
            if (!string.IsNullOrWhiteSpace(appId))
            {
                request.Headers.Add("app_id", appId);
                request.Headers.Add("appid", appId);
            }
            if (!string.IsNullOrWhiteSpace(appKey))
            {
                request.Headers.Add("app_key", appKey);
                request.Headers.Add("appkey", appKey);
            }
            if (authorization != null)
            {
                request.Headers.Add(HttpRequestHeader.Authorization, authorization);
            }
            try
            {
                if (json != null)
                {
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                {
                    return new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (WebException webEx) when (webEx.Response is HttpWebResponse)
            {
                using (WebResponse response = webEx.Response)
                {
                    return new StreamReader(response.GetResponseStream()).ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                throw new ApiException(webEx.ToString());
            }
        }

        public void Dispose()
        {
        }
    }
}
