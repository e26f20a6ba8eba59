/*
 * Wraps one HttpClient per instance to send JSON GET, POST, PUT, PATCH and DELETE requests and to
 * request client-credentials tokens. Each request is a blocking call with an async twin that runs
 * it on a thread-pool task. Constructors fix the base address, a 30-second timeout and optionally
 * a client certificate. Request methods write Accept, Authorization or AppID/AppKey into the
 * client's default headers, so those values carry over to later calls on the same instance until
 * overwritten. Most methods store the response in CurrentResponse, then read the body as plain
 * text or deserialize it into the requested type, without checking the status code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DropoffOnCounter.Helpers
{

    /// <summary>
    /// An instance holds mutable header state and the last response, so two calls running at once
    /// on one instance, such as two async wrappers awaited together, can send each other's headers
    /// and overwrite each other's CurrentResponse.
    /// </summary>
    public class HttpClientFactory : IDisposable
    {

        /// <summary>
        /// Built once by whichever constructor runs and reused for every request; the handler and
        /// certificate chosen there stay for the instance's lifetime.
        /// </summary>
        private readonly HttpClient _client = null;

        /// <summary>
        /// Milliseconds, so 30000 gives each request a 30-second limit, after which HttpClient
        /// cancels it.
        /// </summary>
        private const int TIMEOUT = 30000;

        /// <summary>
        /// The string is parsed with new Uri, which throws UriFormatException for a malformed or
        /// relative string before any client is built.
        /// </summary>
        public HttpClientFactory(string baseURI, bool requireHttps = false)
            : this(new Uri(baseURI), requireHttps)
        {

        }

        /// <summary>
        /// Parses the string as the first overload does, then loads the certificate file without a
        /// password.
        /// </summary>
        public HttpClientFactory(string baseURI, string certificate_path)
            : this(new Uri(baseURI), certificate_path)
        {

        }

        /// <summary>
        /// Parses the string as the first overload does, then loads a password-protected
        /// certificate file.
        /// </summary>
        public HttpClientFactory(string baseURI, string certificate_path, string password)
            : this(new Uri(baseURI), certificate_path, password)
        {

        }

        /// <summary>
        /// requireHttps does not check the scheme of baseURI; it only widens the TLS protocol set.
        /// </summary>
        public HttpClientFactory(Uri baseURI, bool requireHttps = false)
        {

            if (requireHttps)
            {

                // ServicePointManager is static, so this enables TLS 1.0, 1.1 and 1.2 for every
                // connection the process opens afterwards, not only for this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            }

            // Default handler, so no client certificate is offered.
            _client = new HttpClient();
            // Timeout may be set only before the client sends its first request.
            _client.Timeout = TimeSpan.FromMilliseconds(TIMEOUT);
            _client.BaseAddress = baseURI;

            // A separate copy for callers; assigning this property later leaves _client's base
            // address as given here.
            this.BaseAddress = baseURI;

        }

        public HttpClientFactory(Uri baseURI, string certificate_path)
        {

            // Set unconditionally in both certificate constructors, with the same process-wide
            // effect as in the first constructor.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Checked before loading so a missing file yields a FileNotFoundException that names
            // the path.
            if (!File.Exists(certificate_path))
            {
                throw new FileNotFoundException("HttpClientFactory : certificate path not found. current path=> " + certificate_path + ".");
            }

            // WebRequestHandler exposes ClientCertificates; a certificate placed there is offered
            // when the server asks for TLS client authentication.
            var handler = new WebRequestHandler() { };
            // Loaded without a password, so this suits a file that has no password protection; a
            // protected file needs the three-argument constructor.
            X509Certificate2 cert = new X509Certificate2(certificate_path);

            handler.ClientCertificates.Add(cert);

            _client = new HttpClient(handler);
            // Timeout may be set only before the client sends its first request.
            _client.Timeout = TimeSpan.FromMilliseconds(TIMEOUT);
            _client.BaseAddress = baseURI;

            this.BaseAddress = baseURI;

        }

        public HttpClientFactory(Uri baseURI, string certificate_path, string password)
        {

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Same check as the two-argument constructor, done before the password is used.
            if (!File.Exists(certificate_path))
            {
                throw new FileNotFoundException("HttpClientFactory : certificate path not found. current path=> " + certificate_path + ".");
            }

            var handler = new WebRequestHandler() { };
            // MachineKeySet keeps the private key in the machine key store instead of the current
            // user's profile, and Exportable marks that key as exportable.
            X509Certificate2 cert = new X509Certificate2(certificate_path, password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);

            handler.ClientCertificates.Add(cert);

            _client = new HttpClient(handler);
            // Timeout may be set only before the client sends its first request.
            _client.Timeout = TimeSpan.FromMilliseconds(TIMEOUT);
            _client.BaseAddress = baseURI;

            this.BaseAddress = baseURI;

        }

        /// <summary>
        /// Read at each send by the methods that rebuild Accept, so changing it affects the next
        /// such call; GetJsonToken, GetOAuthToken, PutJson with a scheme and PatchJson leave Accept
        /// as an earlier call set it.
        /// </summary>
        public string MediaType { get; set; } = "application/json";

        public Uri BaseAddress { get; set; }

        /// <summary>
        /// Callers read the status code and headers here, because the request methods return only
        /// the body.
        /// </summary>
        public HttpResponseMessage CurrentResponse { get; private set; }

        /// <summary>
        /// A relative requestUri is resolved against the base address; Authorization and
        /// AppID/AppKey headers left by earlier calls are still sent.
        /// </summary>
        public TResult GetJson<TResult>(Uri requestUri)
        {
            try
            {

                // Accept and Authorization are set on the shared client before each send,
                // so they apply to this request and to any later one.
                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));

                // Blocks the calling thread until the response has been received.
                var response = _client.GetAsync(requestUri).Result;

                this.CurrentResponse = response;

                // For TResult string the body is returned as text without JSON parsing, so a body
                // of {"a":1} comes back as that literal text; ChangeType from string to string
                // returns the same value, and the cast satisfies the generic return type.
                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    // ReadAsAsync picks a formatter from the response's content type and throws
                    // UnsupportedMediaTypeException when none matches; an error response is
                    // deserialized the same way as a success.
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<T> GetJsonAsync<T>(Uri requestUri)
        {
            // StartNew runs the blocking call on a thread-pool thread so the caller's thread is
            // free meanwhile; the awaited task yields the same value or exception as GetJson.
            return await Task<T>.Factory.StartNew(() =>
            {
                return GetJson<T>(requestUri);
            });
        }

        /// <summary>
        /// Posts a client-credentials grant with the credentials in a Basic Authorization header
        /// and deserializes the token response.
        /// </summary>
        public TResult GetJsonToken<TResult>(Uri requestUri, string clientId, string clientSecret)
        {
            try
            {

                // For clientId "app" and clientSecret "s3" this yields "app:s3".
                var credentials = clientId + ":" + clientSecret;
                // The result of the Encrypt extension is sent unchanged as the Basic parameter.
                var data = credentials.Encrypt(Encoding.UTF8);
                var grantType = "client_credentials";

                var credBase = new AuthenticationHeaderValue("Basic", data);

                // Stored on the default headers, so this Basic value stays on the client and goes
                // out with later calls that do not set Authorization, such as GetJson(Uri) or
                // PostJson(Uri, TInput).
                _client.DefaultRequestHeaders.Authorization = credBase;

                // request
                var request = new HttpRequestMessage(HttpMethod.Post, requestUri);
                {

                    // FormUrlEncodedContent sends the body as grant_type=client_credentials with
                    // content type application/x-www-form-urlencoded.
                    request.Content = new FormUrlEncodedContent(
                     new[]
                      {
                        new KeyValuePair<string, string>("grant_type", grantType)
                      });
                }

                var response = _client.SendAsync(request).Result;
                this.CurrentResponse = response;

                // There is no string branch here; the token response is always read through
                // ReadAsAsync.
                return response.Content.ReadAsAsync<TResult>().Result;

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> GetJsonTokenAsync<TResult>(Uri requestUri, string clientId, string clientSecret)
        {
            // Runs GetJsonToken on a thread-pool task, so its header change lands on the shared
            // client as in the blocking call.
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return GetJsonToken<TResult>(requestUri, clientId, clientSecret);
            });
        }

        /// <summary>
        /// POST 
        /// application/x-www-form-urlencoded       
        /// </summary>
        public TResult GetOAuthToken<TResult>(Uri requestUri, string clientId, string clientSecret)
        {

            try
            {

                // Here the credentials go in the body rather than a header; EscapeDataString
                // percent-encodes reserved characters, so a secret "a+b&c" becomes "a%2Bb%26c" and
                // cannot split or add form fields.
                var request = new HttpRequestMessage() { Method = HttpMethod.Post, RequestUri = requestUri, Content = new StringContent("grant_type=client_credentials" + "&client_id=" + Uri.EscapeDataString(clientId) + "&client_secret=" + Uri.EscapeDataString(clientSecret)) };
                // StringContent starts as text/plain, so the type is replaced for the server to
                // parse the body as a form.
                request.Content.Headers.ContentType = new MediaTypeWithQualityHeaderValue("application/x-www-form-urlencoded");

                // No headers are cleared or set here, so any Authorization, Accept or AppID/AppKey
                // left on the client by earlier calls are sent as well.
                var response = _client.SendAsync(request).Result;
                // CurrentResponse is not assigned in this method, so after it returns that
                // property still holds the previous call's response, or null if there was none.
                return response.Content.ReadAsAsync<TResult>().Result;

            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        public async Task<TResult> GetOAuthTokenAsync<TResult>(Uri requestUri, string clientId, string clientSecret)
        {
            // Runs GetOAuthToken on a thread-pool task; the result and any exception are the
            // blocking call's.
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return GetOAuthToken<TResult>(requestUri, clientId, clientSecret);
            });
        }

        public TResult GetJson<TResult>(Uri requestUri, string token)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                // Produces "Authorization: bearer <token>"; the value remains on the client for
                // later calls that do not replace it.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);


                var response = _client.GetAsync(requestUri).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> GetJsonAsync<TResult>(Uri requestUri, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return GetJson<TResult>(requestUri, token);
            });
        }

        /// <summary>
        /// Sends custom AppID and AppKey headers; an Authorization header set by an earlier call
        /// still accompanies them.
        /// </summary>
        public TResult GetJson<TResult>(Uri requestUri, string Appid, string Appkey)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));


                // Remove comes before Add because Add on an existing name appends a second value,
                // so a repeated call would otherwise send both the old and new AppID; Remove does
                // nothing when the header is absent, as on the first call.
                _client.DefaultRequestHeaders.Remove("AppID");
                _client.DefaultRequestHeaders.Add("AppID", Appid);
                _client.DefaultRequestHeaders.Remove("AppKey");
                _client.DefaultRequestHeaders.Add("AppKey", Appkey);

                var response = _client.GetAsync(requestUri).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> GetJsonAsync<TResult>(Uri requestUri, string Appid, string Appkey)
        {
            // Runs the AppID/AppKey GET on a thread-pool task; those headers persist on the client
            // afterwards.
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return GetJson<TResult>(requestUri, Appid, Appkey);
            });
        }

        /// <summary>
        /// Use app with token
        /// </summary>
        /// <param name="scheme"> bearer or basic</param>
        public TResult PutJson<TInput, TResult>(Uri requestUri, TInput input, string token, string scheme)
        {
            try
            {

                // The scheme is used as given, so scheme "Basic" with token "abc" produces
                // "Authorization: Basic abc"; Accept is not touched here.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(scheme, token);

                // Serialized with Newtonsoft default settings, so a null input becomes the text
                // null.
                var messageText = JsonConvert.SerializeObject(input);

                // With a null encoding StringContent uses UTF-8, and the media type argument makes
                // the body's Content-Type application/json with that charset.
                var request = new HttpRequestMessage(HttpMethod.Put, requestUri)
                {
                    Content = new StringContent(messageText, null, "application/json")
                };

                var response = _client.SendAsync(request).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PutJsonAsync<TInput, TResult>(Uri requestUri, TInput input, string token, string scheme)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PutJson<TInput, TResult>(requestUri, input, token, scheme);
            });
        }

        /// <summary>
        /// Same header handling as the AppID/AppKey GET, with the input sent as a JSON PUT body;
        /// Authorization is left as an earlier call set it.
        /// </summary>
        public TResult PutJsonAppIDAndAppKey<TInput, TResult>(Uri requestUri, TInput input, string Appid, string Appkey)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));


                _client.DefaultRequestHeaders.Remove("AppID");
                _client.DefaultRequestHeaders.Add("AppID", Appid);
                _client.DefaultRequestHeaders.Remove("AppKey");
                _client.DefaultRequestHeaders.Add("AppKey", Appkey);


                // PutAsJsonAsync serializes through the formatting library's JSON formatter rather
                // than through JsonConvert directly.
                var response = _client.PutAsJsonAsync(requestUri, input).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PutJsonAsyncAppIDAndAppKey<TInput, TResult>(Uri requestUri, TInput input, string Appid, string Appkey)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PutJsonAppIDAndAppKey<TInput, TResult>(requestUri, input, Appid, Appkey);
            });
        }

        public TResult PutJson<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                // Bearer token as in the GET overload; it replaces whatever Authorization an
                // earlier call left.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);

                // Body serialized by PutAsJsonAsync, unlike PutJson with a scheme, which
                // serializes with JsonConvert.
                var response = _client.PutAsJsonAsync(requestUri, input).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PutJsonAsync<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PutJson<TInput, TResult>(requestUri, input, token);
            });
        }

        /// <summary>
        /// Authorization is not set here, so a token or Basic value from an earlier call is still
        /// sent.
        /// </summary>
        public TResult PostJson<TInput, TResult>(Uri requestUri, TInput value)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                _client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");

                // PostAsJsonAsync gives the body its own JSON content type on the content headers.
                var response = _client.PostAsJsonAsync(requestUri, value).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }
            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PostJsonAsync<TInput, TResult>(Uri requestUri, TInput value)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PostJson<TInput, TResult>(requestUri, value);
            });
        }

        public TResult PostJson<TResult>(Uri requestUri, string token)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);

                // The request carries no content, so this POST has an empty body and relies on the
                // URI and bearer token.
                var request = new HttpRequestMessage(HttpMethod.Post, requestUri);

                var response = _client.SendAsync(request).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }
            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PostJsonAsync<TResult>(Uri requestUri, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PostJson<TResult>(requestUri, token);
            });
        }

        public TResult PostJson<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);

                // Same flow as the header-only POST, but with the input serialized as the JSON
                // body.
                var response = _client.PostAsJsonAsync(requestUri, input).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PostJsonAsync<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PostJson<TInput, TResult>(requestUri, input, token);
            });
        }

        /// <summary>
        /// Posts a JSON body with replace-then-add AppID and AppKey headers, as the AppID/AppKey
        /// GET does.
        /// </summary>
        public TResult PostJsonAppIDAndAppKey<TInput, TResult>(Uri requestUri, TInput input, String Appid, String Appkey)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));


                _client.DefaultRequestHeaders.Remove("AppID");
                _client.DefaultRequestHeaders.Add("AppID", Appid);
                _client.DefaultRequestHeaders.Remove("AppKey");
                _client.DefaultRequestHeaders.Add("AppKey", Appkey);

                var response = _client.PostAsJsonAsync(requestUri, input).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PostJsonAsyncAppIDAndAppKey<TInput, TResult>(Uri requestUri, TInput input, String Appid, String Appkey)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PostJsonAppIDAndAppKey<TInput, TResult>(requestUri, input, Appid, Appkey);
            });
        }

        public TResult PatchJson<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            try
            {

                // Accept is not reset, so the value from an earlier call, if any, is sent.
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);


                // Serialized with JsonConvert, as in PutJson with a scheme.
                var messageText = JsonConvert.SerializeObject(input);

                // The verb is built from its string; the request then goes through SendAsync like
                // the explicit PUT.
                var httpMethod = new HttpMethod("PATCH");
                var request = new HttpRequestMessage(httpMethod, requestUri)
                {
                    Content = new StringContent(messageText, null, "application/json")
                };

                var response = _client.SendAsync(request).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> PatchJsonAsync<TInput, TResult>(Uri requestUri, TInput input, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return PatchJson<TInput, TResult>(requestUri, input, token);
            });
        }

        /// <summary>
        /// DELETE carries no body, but the response body is still read; for TResult string an empty
        /// body returns an empty string.
        /// </summary>
        public TResult DeleteJson<TResult>(Uri requestUri, string token)
        {
            try
            {

                _client.DefaultRequestHeaders.Accept.Clear();
                _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaType));
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);

                var response = _client.DeleteAsync(requestUri).Result;
                this.CurrentResponse = response;

                if (typeof(TResult) == typeof(string))
                {
                    return (TResult)Convert.ChangeType(response.Content.ReadAsStringAsync().Result, typeof(TResult));
                }
                else
                {
                    return response.Content.ReadAsAsync<TResult>().Result;
                }

            }
            catch (TaskCanceledException ex)
            {
                throw ex;
            }
        }

        public async Task<TResult> DeleteJsonAsync<TResult>(Uri requestUri, string token)
        {
            return await Task<TResult>.Factory.StartNew(() =>
            {
                return DeleteJson<TResult>(requestUri, token);
            });
        }


        #region IDisposable Support
        /// <summary>
        /// Ensures the client is disposed at most once, however many times Dispose is called.
        /// </summary>
        private bool DisposedValue = false;

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer, where _client is left
        /// alone because it may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                if (disposing)
                {
                    _client.Dispose();
                }

                DisposedValue = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called and just marks the instance disposed.
        /// </summary>
        ~HttpClientFactory()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer has nothing left to do, so it is removed
            // from the finalization queue.
            GC.SuppressFinalize(this);
        }
        #endregion

    }

}
