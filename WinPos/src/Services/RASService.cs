/*
 * Fetches the list of RASModel records from the POS web API's "RAS" endpoint and gives callers a
 * list that is never null. GetRAS wraps GetRASInfoAPI, which builds a GET request from app
 * settings and the serverless credentials, logs the request and response, and unwraps the result's
 * Value. Any exception is caught in GetRAS, logged, and turned into an empty list.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Models;
using WinPos.Models.RAS;

namespace WinPos.Services
{
    public static class RASService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);

        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static List<RASModel> GetRAS()
        {
            List<RASModel> result = new List<RASModel>();
            try
            {
                result = GetRASInfoAPI();
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one, else the outer message.
                var errorMsg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + errorMsg);
            }
            return result;
        }

        private static List<RASModel> GetRASInfoAPI()
        {
            try
            {
                var apiRequest = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Endpoint = "RAS",
                };

                // AppKey is left out of the logged object, so the key is not written to the log.
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "RequestAPI: " + JsonConvert.SerializeObject(new { apiRequest.Method, apiRequest.BaseUrl, apiRequest.AppId, apiRequest.Endpoint })));

                var response = _requestAPI.Send<ResultModel<List<RASModel>>>(apiRequest);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "ResponseAPI: " + JsonConvert.SerializeObject(response)));

                // A null response or a null Value both give an empty list.
                return response?.Value ?? new List<RASModel>();
            }
            catch (Exception ex)
            {
                // Only the message is carried over; GetRAS catches this exception and logs it.
                throw new Exception(ex.Message);
            }
        }
    }
}
