/*
 * Fetches a sender's earlier parcel dimensions by posting the request to /dimension-history on the
 * POSWeb API. The base URL comes from the POSWebAPI app setting, and the app id and key come from
 * Config. A failure is written to the file log and returned as null.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Services.Dimension
{
    public static class DimentsionService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The sizes this sender sent before, from POSWeb; null when the call fails.
        /// </summary>
        public static List<DimentionHistoryResponse> GetDimensionHistory(DimentionHistoryRequest request)
        {
            try
            {
                // Only the Result of the BaseResponse envelope is returned, so a null envelope
                // also gives null, the same value a thrown exception gives.
                return _requestAPI.Send<BaseResponse<List<DimentionHistoryResponse>>>(new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/dimension-history",
                    Data = request
                })?.Result;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + ex.Message);
                return null;
            }
        }
    }
}
