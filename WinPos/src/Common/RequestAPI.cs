/*
 * Sends JSON requests to a REST service and turns the reply, or an error reply, into a typed
 * result. Send builds the URL with query parameters, picks GET, DELETE or POST, and reads the
 * status of the last request through the nested WebClient subclass. A 202 reply can start polling:
 * RetrySend waits, switches to GET on the path returned in the body and calls Send again until
 * another status comes back. Error bodies that parse as the common response envelope are returned
 * as T instead of thrown, and other failures become ApiException.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web;
using WinPos.Models;
using WinPos.Models.Discount;

namespace WinPos.Common
{
    public class RequestAPI : IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private bool disposedValue = false; // เพิ่มเพื่อตรวจจับการเรียกใช้ที่ซ้ำซ้อน
        /// <summary>
        /// Static, so the value passed to the most recent constructor applies to every instance;
        /// Send reads it to decide whether a 202 reply starts polling.
        /// </summary>
        private static bool _retrySend = false;
        /// <summary>
        /// WebClient that applies a per-request timeout and gzip/deflate decompression, and
        /// remembers the last request so its status can be read afterwards.
        /// </summary>
        class APIWebClient : WebClient
        {
            private WebRequest _request;
            /// <summary>
            /// Static like _retrySend, so each new client replaces the timeout that every other
            /// client uses for its next request.
            /// </summary>
            private static int _timeoutInMilliseconds;

            /// <summary>
            /// Initializes a new instance of the System.Net.WebClient class.
            /// </summary>
            /// <param name="timeoutInMilliseconds">The number of milliseconds to wait before the request times out.</param>
            public APIWebClient(int timeoutInMilliseconds)
            {
                _timeoutInMilliseconds = timeoutInMilliseconds;
            }

            /// <summary>
            /// Returns a <see cref="T:System.Net.WebRequest"/> object for the specified resource.
            /// </summary>
            /// <param name="address">A <see cref="T:System.Uri"/> that identifies the resource to request.</param>
            /// <returns>
            /// A new <see cref="T:System.Net.WebRequest"/> object for the specified resource.
            /// </returns>
            protected override WebRequest GetWebRequest(Uri address)
            {
                _request = base.GetWebRequest(address);
                if (_request == null)
                {
                    return null;
                }

                // A zero or negative timeout leaves the default timeout and decompression settings
                // untouched.
                if (_request is HttpWebRequest && _timeoutInMilliseconds > 0)
                {
                    (_request as HttpWebRequest).AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    (_request as HttpWebRequest).Timeout = _timeoutInMilliseconds;
                }
                return _request;
            }

            public HttpStatusCode StatusCode()
            {
                if (_request == null)
                {
                    throw new InvalidOperationException("Unable to retrieve the status code, maybe you haven't made a request yet.");
                }

                // Asks the client for the response of the request made last, and throws if no HTTP
                // response is available.
                HttpWebResponse response = GetWebResponse(_request) as HttpWebResponse;
                HttpStatusCode code;
                if (response != null)
                {
                    code = response.StatusCode;
                }
                else
                {
                    throw new InvalidOperationException(
                        "Unable to retrieve the status code, maybe you haven't made a request yet.");
                }

                return code;

            }
        }

        public RequestAPI(bool retrySend = false)
        {
            _retrySend = retrySend;
        }

        public T Send<T>(ApiRequestModel request)
        {
            bool _endResponseCatch = false;
            try
            {
                using (APIWebClient httpClient = new APIWebClient(request.TimeoutInMilliseconds))
                {
                    // Credentials go out under both the underscore and the plain header name, each
                    // only when non-blank.
                    if (!string.IsNullOrWhiteSpace(request.AppId))
                        httpClient.Headers.Add("app_id", request.AppId);

                    if (!string.IsNullOrWhiteSpace(request.AppId))
                        httpClient.Headers.Add("appid", request.AppId);

                    if (!string.IsNullOrWhiteSpace(request.AppKey))
                        httpClient.Headers.Add("app_key", request.AppKey);

                    if (!string.IsNullOrWhiteSpace(request.AppKey))
                        httpClient.Headers.Add("appkey", request.AppKey);

                    httpClient.Headers.Add(HttpRequestHeader.ContentType, "application/json; charset=UTF-8");
                    var path = UrlCombineHelper(request.BaseUrl, request.Endpoint);

                    if (request.Hashtable != null)
                    {
                        var i = 0;
                        foreach (var key in request.Hashtable.Keys)
                        {
                            if (request.Hashtable[key] != null && !string.IsNullOrWhiteSpace(request.Hashtable[key].ToString()))
                            {
                                path = i == 0 ? string.Format("{0}?{1}={2}", path, key, request.Hashtable[key]) : string.Format("{0}&{1}={2}", path, key, request.Hashtable[key]);
                                i++;
                            }
                        }
                    }

                    // Stays empty for any method other than GET, DELETE or POST, so such methods
                    // go on to the status check with an empty body.
                    byte[] response = new byte[0];

                    switch (request.Method.Method)
                    {
                        case "GET":
                            response = httpClient.DownloadData(path);
                            break;
                        case "DELETE":
                            // DELETE bypasses the client, so the app headers and timeout set above
                            // do not apply, and it returns the parsed body directly without the
                            // 202 handling.
                            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(path);
                            webRequest.AllowAutoRedirect = true;
                            webRequest.ContentType = "application/json";
                            webRequest.Method = request.Method.Method;
                            HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                            string readToEndResult = streamReader.ReadToEnd().ToString();
                            httpWebResponse.Close();
                            return JsonHelper.JsonDeserialize<T>(readToEndResult);
                        case "POST":
                           // The payload is serialized to JSON and sent as UTF-8 bytes, matching
                           // the Content-Type header added above.
                           var jsonDataPost= JsonConvert.SerializeObject(request.Data);
                           
                            response = httpClient.UploadData(path, "POST", System.Text.Encoding.UTF8.GetBytes(jsonDataPost));
                            break;
                    }

                    // A 202 body is treated as the location to poll when retrying is enabled; any
                    // other success status is parsed straight into T.
                    if (httpClient.StatusCode() == HttpStatusCode.Accepted)
                    {
                        var json = Encoding.UTF8.GetString(response);
                        if (_retrySend)
                            return RetrySend<T>(json, request);
                        else
                            return JsonHelper.JsonDeserialize<T>(json);
                    }
                    else
                    {
                        return JsonHelper.JsonDeserialize<T>(Encoding.UTF8.GetString(response));

                    }
                }
            }
            catch (System.UnauthorizedAccessException ex)
            {
                // Rethrown as is, skipping the logging and wrapping of the general handler below.
                throw ex;
            }
            catch (ApiException apiEx)
            {
                // An ApiException can come from the nested Send during polling; if its message
                // parses as the response envelope, its code and description are returned as T
                // rather than thrown.
                BaseResponse errorMsg = ErrorReply(apiEx.Message);
                if (errorMsg == null)
                    throw;
                // The envelope fields are copied into a concrete response object, serialized and
                // read back as T, so T receives ResponseCode and ResponseDescription by JSON name.
                var defaultErrorResponse = new BaseResponse<GetCouponDetailResponse>
                {
                    ResponseCode = errorMsg.ResponseCode,
                    ResponseDescription = errorMsg.ResponseDescription,
                };
                string json = JsonConvert.SerializeObject(defaultErrorResponse);
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (WebException webEx)
            {
              
                    if (!_endResponseCatch)
                    {
                        // WebClient raises WebException for error statuses. The error body is read
                        // and, if it is the envelope, converted to T like the case above;
                        // otherwise an ApiException carries the HTTP status. Without a response,
                        // as on a timeout, the whole exception text is wrapped.
                        if (webEx.Response != null)
                        {
                            if (webEx.Response as HttpWebResponse is HttpWebResponse)
                            {
                                using (Stream stream = webEx.Response.GetResponseStream())
                                {
                                    using (StreamReader sr = new StreamReader(stream))
                                    {
                                        _endResponseCatch = true;
                                        var contetnt = sr.ReadToEnd();
                                        BaseResponse errorMsg = ErrorReply(contetnt);
                                        if (errorMsg == null)
                                            throw new ApiException((webEx.Response as HttpWebResponse).StatusCode);
                                        var defaultErrorResponse = new BaseResponse<GetCouponDetailResponse>
                                        {
                                            ResponseCode = errorMsg.ResponseCode,
                                            ResponseDescription = errorMsg.ResponseDescription,
                                        };
                                        string json = JsonConvert.SerializeObject(defaultErrorResponse);
                                        return JsonConvert.DeserializeObject<T>(json);
                                    }
                                }
                            }
                            else
                                throw new ApiException((webEx.Response as HttpWebResponse).StatusCode);
                        }
                        else
                            throw new ApiException(webEx.ToString());
                   
                    }
                    else
                        throw new ApiException(webEx.ToString());
            }
            catch (Exception ex)
            {
                // Anything else, including the InvalidOperationException from StatusCode, is
                // logged with method, endpoint and payload, then wrapped in an ApiException.
                _log.Error(
                    nameof(RequestAPI) + "." +
                    nameof(Send) + "(" + request.Method + "," + request.Endpoint + "," + JsonConvert.SerializeObject(request.Data) + ") -> " + 
                    nameof(Exception) + "| " +
                    ex.Message
                );
                // server and app handle error message inside their module.
                throw new ApiException(ex.ToString());
            }
        }

        /// <summary>
        /// endpoint holds the 202 body, not a path: quotes are stripped, so a JSON string body
        /// becomes the relative path that the next Send joins to BaseUrl.
        /// </summary>
        private T RetrySend<T>(string endpoint, ApiRequestModel request)
        {
            // Set only on the first retry, so later rounds measure elapsed time from the start of
            // polling.
            if (!request.RequestedDateTime.HasValue)
            {
                request.RequestedDateTime = DateTime.Now;
            }

            #region SetTimeSleepDown
            int timeSwitch1 = 2 * 60; // 2 minute
            int timeSwitch2 = 10; // 10 seconds
            int secPass = Convert.ToInt32((DateTime.Now - request.RequestedDateTime.Value).TotalSeconds);
            // Waits 1 s per round during the first two minutes, then 10 s: 30 s after the start
            // gives 1000 ms, and 150 s gives 10000 ms.
            Thread.Sleep(secPass < timeSwitch1 ? 1000 : 1000 * timeSwitch2);
            #endregion
            // Changes the caller's request, so after polling it holds GET, the polled path and the
            // start time. Query parameters in Hashtable are appended again on each round.
            request.Method = System.Net.Http.HttpMethod.Get;
            request.Endpoint = endpoint.Replace("\"", "");
            return Send<T>(request);
        }

        /// <summary>
        /// The error reply's envelope, or null when the text is empty or not such JSON.
        /// </summary>
        private static BaseResponse ErrorReply(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<BaseResponse>(text);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private string UrlCombineHelper(string baseUrl, string relativeUrl)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentNullException("baseUrl");
            if (string.IsNullOrWhiteSpace(relativeUrl))
                return baseUrl;
            baseUrl = baseUrl.TrimEnd(new char[] { '/' });
            relativeUrl = relativeUrl.TrimStart(new char[] { '/' });
            return baseUrl + "/" + relativeUrl;
        }

        // Dispose() จะถูกเรียกใช้เพื่อทำความสะอาดทรัพยากร
        protected virtual void Dispose(bool disposing)
        {
            // Only records that disposal happened; no resources are released, and repeated calls
            // do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
