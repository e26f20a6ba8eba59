/*
 * Sends a scanned-code JSON payload to the CMS web API and returns the parsed D2HScanResponse,
 * logging the request and the response under a "[Type.Method]: " prefix. Any exception is logged
 * and becomes a null result, so callers must handle null.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Services.Base
{
    public static class CMSService
    {
        private static readonly ILogService log = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);
        private static readonly Config config = new Config();

        /// <summary>
        /// Posts the caller's JSON unchanged to the /v1/scanqrcode endpoint with the CMS base URL
        /// and app credentials from Config; a new RequestAPI is created and disposed on each call.
        /// </summary>
        public static D2HScanResponse GetCMSAPI(string json)
        {
            string LogMessageHeader = GetCurrentMethod(MethodBase.GetCurrentMethod());

            try
            {
                using (var requestD2H = new RequestAPI(false))
                {
                    var apiRequestModel = new ApiRequestModel
                    {
                        Method = HttpMethod.Post,
                        BaseUrl = config.getCMSWebAPIAddress(),
                        Endpoint = "/v1/scanqrcode",
                        AppId = config.getAppIDCMS(),
                        AppKey = config.getAppKeyCMS(),
                        Data = json
                    };

                    //Write log
                    log.Info($"{LogMessageHeader}RequestAPI is Send: {json}");

                    var dataReturns = requestD2H.Send<D2HScanResponse>(apiRequestModel);
                    log.Info($"{LogMessageHeader}ResponseAPI: {JsonConvert.SerializeObject(dataReturns)}");

                    return dataReturns;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and null is the sole failure signal to the
                // caller.
                log.Error($"{LogMessageHeader}Exception: {ex.Message}");
                return null;
            }
        }

        private static string GetCurrentMethod(MethodBase method)
        {
            return string.Format($"[{method.DeclaringType}.{method.Name}]: ");
        }
    }
}
