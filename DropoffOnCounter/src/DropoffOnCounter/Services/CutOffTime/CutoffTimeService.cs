/*
 * Looks up today's cut-off time for the profile's branch and keeps it in
 * MasterData.CutoffTimeToday. The value is fetched from the POS web API only when the cached value
 * is missing or CheckCutoffToday rejects it. GetCutoffTimeHistory is the entry point: it clears
 * the cache, calls GetCutoffTimeHistoryAPI with the branch id and stores whatever comes back, null
 * included. A non-OK reply, an empty result and an exception all end as null rather than a throw.
 */
using System;
using System.Net.Http;
using System.Reflection;
using DropoffOnCounter.Common;
using DropoffOnCounter.Extension;
using DropoffOnCounter.Helpers;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models.CutoffTime;
using DropoffOnCounter.Models;
using Newtonsoft.Json;

namespace DropoffOnCounter.Services.CutOffTime
{
    public static class CutoffTimeService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        public static DateTime? GetCutoffTimeHistory()
        {
            string currentMethod = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                if (MasterData.CutoffTimeToday != null && MasterData.CutoffTimeToday.CheckCutoffToday() == true)
                {
                    return MasterData.CutoffTimeToday.Value;
                }
                // Cleared before the fetch so that an exception below leaves no stale value. The
                // next call then tries the API again.
                MasterData.CutoffTimeToday = null;
                // A missing profile throws here and is caught below, giving null.
                string branchId = MasterData.sProfile.branchId;
                MasterData.CutoffTimeToday = GetCutoffTimeHistoryAPI(branchId);
                return MasterData.CutoffTimeToday;
            }
            catch (Exception ex)
            {
                _logger.Error(currentMethod + ex.Message);
                return null;
            }
        }

        private static DateTime? GetCutoffTimeHistoryAPI(string branchId)
        {
            string currentMethod = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                _logger.Info(currentMethod + "Start");
                // The endpoint is filled in by text replacement; for example, branch B01 gives
                // /cutoff-time?branch_id=B01.
                var apiParameters = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = "/cutoff-time?branch_id={branch_id}".Replace("{branch_id}", branchId),
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey
                };

                // Logs the method, endpoint, base URL and app id only; the app key is left out.
                _logger.Info(currentMethod + $"RequestAPI: {JsonConvert.SerializeObject(new { apiParameters.method, apiParameters.endpoint, apiParameters.baseUrl, apiParameters.appId })}");

                var apiResult = apiParameters.Send<BaseResponse<CutoffTimeResponse>>(true);

                _logger.Info(currentMethod + $"ResponseAPI: {JsonConvert.SerializeObject(apiResult)}");

                // A null reply, or any status other than OK, returns null.
                if (apiResult?.ResponseCode == System.Net.HttpStatusCode.OK)
                {
                    _logger.Info(currentMethod + "ResponseAPI is Success");
                    return apiResult.Result?.CutoffTime;
                }
                else
                {
                    _logger.Info(currentMethod + "apiResult Is Nothing");
                    _logger.Info(currentMethod + "End");
                    return null;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(currentMethod + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a log prefix. The inner GetCurrentMethod call names this helper, whose declaring
        /// type is CutoffTimeService, so passing GetCutoffTimeHistoryAPI gives
        /// [CutoffTimeService.GetCutoffTimeHistoryAPI]: as the prefix.
        /// </summary>
        private static string GetCurrentMethod(MethodBase method)
        {
            return $"[{MethodBase.GetCurrentMethod().DeclaringType.Name}.{method.Name}]: ";
        }
    }
}
