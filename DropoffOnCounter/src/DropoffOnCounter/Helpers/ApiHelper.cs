/*
 * Sends JSON-over-HTTP requests with HttpWebRequest and returns the response body as a string,
 * with string.Empty standing for any failure. Every method follows the same path: build the URL
 * from base, controller or route, method and optional keyword, log the URL and request, set
 * headers only for non-blank credentials, write any UTF-8 body, optionally sleep, then read the
 * whole response stream. The only shared state is the static logger, which receives start,
 * request, response and end entries for each call. The GET methods send the body through a JSON
 * parse and re-serialize it, while the POST and PUT methods return the raw text.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using DropoffOnCounter.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DropoffOnCounter.Helpers
{
    class ApiHelper
    {
        /// <summary>
        /// One logger for the whole class; the static initializer's declaring type is ApiHelper, so
        /// every entry is tagged with this class.
        /// </summary>
        private static readonly Log.ILogService _logger = new Log.FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// POSTs the JSON to the exact url given, waits delaytime milliseconds after the body is
        /// sent, and returns the raw response text or string.Empty if any step throws.
        /// </summary>
        public static string WebApiHelper(string url, string json, int delaytime = 0)
        {
            try
            {
                // DeclaringType gives the class, not the method, so the start and end markers of
                // every method here read as ApiHelper().
                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                _logger.Info(SmartLog.apiURL.Name + url );
                // JObject.Parse accepts only a JSON object, so an array or non-JSON body throws
                // here and the call ends in the catch without any request being sent.
                _logger.Info(SmartLog.apiRequest.Name + JsonConvert.SerializeObject(JObject.Parse(json), Formatting.Indented));

                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.Method = "POST";

                httpWebRequest.Headers.Add("appId", "");
                httpWebRequest.Headers.Add("appKey", "");

                httpWebRequest.KeepAlive = true;

                // ContentLength must be the UTF-8 byte count, not the character count: "é" is one
                // char but two bytes, so using json.Length would cut the body short.
                Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
                httpWebRequest.ContentLength = bytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(bytes, 0, bytes.Length);
                // The request body has to be written and closed before GetResponse, or the request
                // is not complete when the response is asked for.
                requestStream.Close();
                string result = null;

                // A delaytime of 0 only yields the thread; a positive value holds this thread for
                // that many milliseconds before the response is read.
                System.Threading.Thread.Sleep(delaytime);

                // GetResponse throws a WebException for error status codes such as 404 or 500, so
                // those replies land in the catch and never reach the reader below.
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                _logger.Info(SmartLog.apiResponse.Name + result);

                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return result;
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + url + " | Request: " + JsonConvert.SerializeObject(JObject.Parse(json), Formatting.Indented));
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                // Callers cannot tell a failure from a successful empty reply, since both come
                // back as string.Empty.
                return string.Empty;
            }
        }

        /// <summary>
        /// GETs urlRequest/controller/method/keyword plus an optional query string, sends appId and
        /// appKey headers only when they are not blank, and returns the reply as re-serialized
        /// JSON.
        /// </summary>
        public static string RequestWebApiGet(string urlRequest, string controller, string method, string appId, string appKey, string keyword, Hashtable htParameter)
        {
            string sURL = urlRequest + "/" + controller + "/" + method + "/" + keyword;
            try
            {
                if (htParameter != null)
                {
                    // nCount picks the separator: the first pair gets "?" and every later pair
                    // gets "&". For example {a:1, b:2} gives ".../keyword?a=1&b=2". A null or
                    // empty Hashtable leaves the URL without a "?".
                    int nCount = 0;
                    // Hashtable has no defined key order, so the order of the query pairs can vary
                    // between runs.
                    foreach (var fieldKey in htParameter.Keys)
                    {
                        if (nCount == 0)
                        {
                            // A null key or value turns into empty text in the concatenation,
                            // giving for example "a=". Keys and values go into the URL exactly as
                            // ToString() returns them.
                            sURL += "?" + fieldKey?.ToString() + "=" + htParameter[fieldKey]?.ToString();
                        }
                        else
                        {
                            sURL += "&" + fieldKey?.ToString() + "=" + htParameter[fieldKey]?.ToString();
                        }
                        nCount++;
                    }
                }


                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                _logger.Info(SmartLog.apiURL.Name + sURL );
                _logger.Info(SmartLog.apiRequest.Name + keyword);

                HttpWebRequest httpWebRequest = WebRequest.Create(sURL) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                httpWebRequest.Accept = "application/json; charset=UTF-8";
                httpWebRequest.Method = "GET";

                if (!string.IsNullOrWhiteSpace(appId))
                    httpWebRequest.Headers.Add("appId", appId);
                if (!string.IsNullOrWhiteSpace(appKey))
                    httpWebRequest.Headers.Add("appKey", appKey);

                httpWebRequest.KeepAlive = true;

                string result = null;
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                _logger.Info(SmartLog.apiResponse.Name + result);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                // The body is parsed and written back out, so the caller gets reformatted JSON
                // rather than the raw text. An empty body deserializes to null, and the ToString()
                // call on it throws, so the method returns string.Empty. Non-JSON text also throws
                // and ends the same way.
                return JsonConvert.DeserializeObject(result).ToString();
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + sURL + " | Request: " + keyword);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return string.Empty;
            }
        }

        /// <summary>
        /// Same GET shape as RequestWebApiGet but with no query string, an optional Authorization
        /// header, App_ID/App_Key header names, and a delay before the response is read.
        /// </summary>
        public static string RequestWebAPIMethodGet(string urlApi, string controllerName, string methodName, 
            string authType, string accessToken, string appId, string appKey, string keyword, 
            int delaytime = 0)
        {
            string URL = urlApi + "/" + controllerName + "/" + methodName + "/" + keyword;
            try
            {
                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                _logger.Info(SmartLog.apiURL.Name + URL);
                _logger.Info(SmartLog.apiRequest.Name + keyword);

                HttpWebRequest httpWebRequest = WebRequest.Create(URL) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                httpWebRequest.Accept = "application/json; charset=UTF-8";
                httpWebRequest.Method = "GET";
                // The header value is authType, a space, then accessToken, for example "Bearer
                // abc". It is skipped only when authType is null or empty, so a whitespace
                // authType is still sent.
                if (!string.IsNullOrEmpty(authType))
                    httpWebRequest.Headers.Add("Authorization", authType + " " + accessToken);
                // These header names differ from the appId/appKey names used by the other GET,
                // POST and PUT methods, so each method only suits the service that expects its
                // names.
                if (!string.IsNullOrWhiteSpace(appId))
                    httpWebRequest.Headers.Add("App_ID", appId);
                if (!string.IsNullOrWhiteSpace(appKey))
                    httpWebRequest.Headers.Add("App_Key", appKey);

                httpWebRequest.KeepAlive = true;

                System.Threading.Thread.Sleep(delaytime);

                string result = null;
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                // The parse runs before the response is logged, so an unparsable reply throws
                // before its raw text reaches the log and only the Fatal entry is written.
                var serial = JsonConvert.DeserializeObject(result).ToString();
                _logger.Info(SmartLog.apiResponse.Name + result);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return serial;
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + URL + " | Request: " + keyword);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return string.Empty;
            }
        }

        /// <summary>
        /// POSTs jsonInput to urlRequest/controller/method (no keyword segment) and returns the raw
        /// response text, or string.Empty on any exception including a non-object jsonInput.
        /// </summary>
        public static string RequestWebApiPost(string urlRequest, string controller, string method, string appId, string appKey, string jsonInput)
        {
            string sURL = urlRequest + "/" + controller + "/" + method;
            try
            {

                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                _logger.Info(SmartLog.apiURL.Name + sURL);
                _logger.Info(SmartLog.apiRequest.Name + JsonConvert.SerializeObject(JObject.Parse(jsonInput), Formatting.Indented));

                HttpWebRequest httpWebRequest = WebRequest.Create(sURL) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.Method = "POST";

                if (!string.IsNullOrWhiteSpace(appId))
                    httpWebRequest.Headers.Add("appId", appId);
                if (!string.IsNullOrWhiteSpace(appKey))
                    httpWebRequest.Headers.Add("appKey", appKey);

                httpWebRequest.KeepAlive = true;

                Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonInput);
                httpWebRequest.ContentLength = bytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                string result = null;
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                _logger.Info(SmartLog.apiResponse.Name + result);

                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return result;
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + sURL + " | Request: " + JsonConvert.SerializeObject(JObject.Parse(jsonInput), Formatting.Indented));
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return string.Empty;
            }
        }

        /// <summary>
        /// Same steps as RequestWebApiPost with the PUT verb; the response text is returned
        /// unchanged.
        /// </summary>
        public static string RequestWebApiPut(string urlRequest, string controller, string method, string appId, string appKey, string jsonInput)
        {
            string sURL = urlRequest + "/" + controller + "/" + method;
            try
            {

                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                _logger.Info(SmartLog.apiURL.Name + sURL );
                _logger.Info(SmartLog.apiRequest.Name + JsonConvert.SerializeObject(JObject.Parse(jsonInput), Formatting.Indented));

                HttpWebRequest httpWebRequest = WebRequest.Create(sURL) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.Method = "PUT";

                if (!string.IsNullOrWhiteSpace(appId))
                    httpWebRequest.Headers.Add("appId", appId);
                if (!string.IsNullOrWhiteSpace(appKey))
                    httpWebRequest.Headers.Add("appKey", appKey);

                httpWebRequest.KeepAlive = true;

                Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonInput);
                httpWebRequest.ContentLength = bytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                string result = null;
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                _logger.Info(SmartLog.apiResponse.Name + result);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return result;
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + sURL + " | Request: " + JsonConvert.SerializeObject(JObject.Parse(jsonInput), Formatting.Indented));
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return string.Empty;
            }
        }

        /// <summary>
        /// POST with the widest header set: Authorization, App_ID, App_Key and api_key, each added
        /// only when its input is present. The body is sent to url/routing/method and the response
        /// is read after the delay.
        /// </summary>
        public static string WebApiHelper(string url, string routing, string method, string authType, string accessToken,
            string appId, string appKey, string apiKey, string json, int delaytime = 0)
        {
            string URL = url + "/" + routing + "/" + method;
            try
            {
                _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

                // This entry logs the base url, while the failure entry below logs the composed
                // URL.
                _logger.Info(SmartLog.apiURL.Name + url);
                _logger.Info(SmartLog.apiRequest.Name + JsonConvert.SerializeObject(JObject.Parse(json), Formatting.Indented));

                HttpWebRequest httpWebRequest = WebRequest.Create(URL) as HttpWebRequest;
                httpWebRequest.AllowAutoRedirect = true;

                // Unlike the other methods, the content type here names no charset, although the
                // body is still encoded as UTF-8.
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                if (!string.IsNullOrEmpty(authType))
                    httpWebRequest.Headers.Add("Authorization", authType + " " + accessToken);
                if (!string.IsNullOrWhiteSpace(appId))
                    httpWebRequest.Headers.Add("App_ID", appId);
                if (!string.IsNullOrWhiteSpace(appKey))
                    httpWebRequest.Headers.Add("App_Key", appKey);
                if (!string.IsNullOrWhiteSpace(apiKey))
                    httpWebRequest.Headers.Add("api_key", apiKey);

                httpWebRequest.KeepAlive = true;

                Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
                httpWebRequest.ContentLength = bytes.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();

                // The sleep comes after the body is written and before GetResponse, the same order
                // as the first WebApiHelper overload.
                System.Threading.Thread.Sleep(delaytime);

                string result = null;
                using (HttpWebResponse httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse))
                {
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                }

                _logger.Info(SmartLog.apiResponse.Name + result);
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return result;
            }
            catch (Exception e)
            {
                _logger.Fatal(e, SmartLog.apiURL.Name + URL + " | Request: " + JsonConvert.SerializeObject(JObject.Parse(json), Formatting.Indented));
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
                return string.Empty;
            }
        }

        
    }
}
