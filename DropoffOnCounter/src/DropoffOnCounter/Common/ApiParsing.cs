/*
 * Wraps JSON calls to HTTP APIs with request and response logging. Each public method builds a
 * fresh HttpClientFactory for the given base URI and composes a relative URI from Controller,
 * Method and an already-built query string. It then awaits the matching GET, PUT or POST helper
 * with the app ID and key, and logs the serialized result before returning it. The only state
 * shared between calls is the static logger. No exception is caught, so a failing call reaches the
 * caller without its response being logged.
 */
using DropoffOnCounter.Helpers;
using DropoffOnCounter.Log;
using Newtonsoft.Json;
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace DropoffOnCounter.Common
{
    public class ApiParsing
    {
        /// <summary>
        /// Inside a static field initializer the current method is the type initializer, so
        /// DeclaringType resolves to ApiParsing and log lines are attributed to this class.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// queryStringValue is appended verbatim after Method, so it must already carry its own
        /// leading '?' or '/' and any filled-in values; for example Controller "external", Method
        /// "consignment" and "/update/status" give the relative path
        /// external/consignment/update/status.
        /// </summary>
        public async Task<TResult> GetAPIWIthQueryString<TResult>(string URI, string Controller, string Method, string queryStringValue, string AppID, string AppKey)
        {
            // A new client per call means nothing read from it afterwards, such as
            // CurrentResponse, comes from another request made through this class.
            var client = new HttpClientFactory(URI, false);
            _logger.Info(String.Format("Web Api Get URI : {0}", client.BaseAddress));
            _logger.Info("Web Api Get Request : " + String.Format("{0}{1}/{2}{3}", client.BaseAddress, Controller, Method, queryStringValue));

            TResult result = await client.GetJsonAsync<TResult>(new Uri(Controller + "/" + Method + queryStringValue, UriKind.Relative), AppID, AppKey);
            _logger.Info("Web Api Get Response : " + JsonConvert.SerializeObject(result));
            return result;
        }

        public async Task<TResult> PutAPIWIthTInput<TInput, TResult>(string URI, string Controller, string Method, string queryStringValue, TInput input, string AppID, string AppKey)
        {
            var client = new HttpClientFactory(URI, false);
            _logger.Info(String.Format("Web Api Put URI : {0}{1}/{2}{3}", client.BaseAddress, Controller, Method, queryStringValue));
            _logger.Info("Web Api Put Request : " + JsonConvert.SerializeObject(input));

            TResult result = await client.PutJsonAsyncAppIDAndAppKey<TInput, TResult>(new Uri(Controller + "/" + Method + queryStringValue, UriKind.Relative), input, AppID, AppKey);
            _logger.Info("Web Api Put Response : " + JsonConvert.SerializeObject(result));
            return result;
        }

        /// <summary>
        /// Unlike the GET and PUT variants, returns the response status as text alongside the
        /// deserialized body, so callers can branch on the status as well as the body.
        /// </summary>
        public async Task<(TResult,string)> PostAPIWIthTInput<TInput, TResult>(string URI,string Controller, string Method, string queryStringValue, TInput input, string AppID, string AppKey)
        {
            var client = new HttpClientFactory(URI, false);
            _logger.Info(String.Format("Web Api Post URI : {0}{1}/{2}{3}", client.BaseAddress, Controller, Method, queryStringValue));
            _logger.Info("Web Api Post Request : " + JsonConvert.SerializeObject(input));

            TResult result = await client.PostJsonAsyncAppIDAndAppKey<TInput, TResult>(new Uri(Controller + "/" + Method + queryStringValue, UriKind.Relative), input, AppID, AppKey);
            _logger.Info("Web Api Post Response : " + JsonConvert.SerializeObject(result));
            // The status is read after the await, from the same client instance that sent this
            // POST.
            return (result, client.CurrentResponse.StatusCode.ToString());
        }
        public async Task<TResult> PostAPIWIthTInputServerlesss<TInput, TResult>(string URI, string Controller, string Method, string queryStringValue, TInput input, string AppID, string AppKey)
        {
            var client = new HttpClientFactory(URI, false);
            _logger.Info(String.Format("Web Api Post URI : {0}{1}/{2}{3}", client.BaseAddress, Controller, Method, queryStringValue));
            _logger.Info("Web Api Post Request : " + JsonConvert.SerializeObject(input));

            // Unlike the other methods, no '/' is inserted between Controller and Method:
            // Controller "", Method "DropOff" and "/get-shipment-kf" give DropOff/get-shipment-kf,
            // while a non-empty Controller must end with its own separator.
            TResult result = await client.PostJsonAsyncAppIDAndAppKey<TInput, TResult>(new Uri(Controller + Method + queryStringValue, UriKind.Relative), input, AppID, AppKey);
            _logger.Info("Web Api Post Response : " + JsonConvert.SerializeObject(result));
            return result;
        }
        /// <summary>
        /// Builds the URI and returns the status exactly as PostAPIWIthTInput does; with an empty
        /// Method the path becomes Controller, a bare '/', then queryStringValue, e.g. OTP/
        /// followed by the filled {0}.
        /// </summary>
        public async Task<(TResult, string)> PostAPIWIthTInputOTP<TInput, TResult>(string URI, string Controller, string Method, string queryStringValue, TInput input, string AppID, string AppKey)
        {
            var client = new HttpClientFactory(URI, false);
            _logger.Info(String.Format("Web Api Post URI : {0}{1}/{2}{3}", client.BaseAddress, Controller, Method, queryStringValue));
            _logger.Info("Web Api Post Request : " + JsonConvert.SerializeObject(input));

            TResult result = await client.PostJsonAsyncAppIDAndAppKey<TInput, TResult>(new Uri(Controller + "/" + Method + queryStringValue, UriKind.Relative), input, AppID, AppKey);
            _logger.Info("Web Api Post Response : " + JsonConvert.SerializeObject(result));
            return (result, client.CurrentResponse.StatusCode.ToString());
        }

    }
}
