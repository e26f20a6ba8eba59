using System;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.PricePortal;

namespace WinPos.Services.PricePortal
{
    public static class PricePortalService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Whether the price portal prices this sender at the SF rate; false when it does not say
        /// or cannot be reached.
        /// </summary>
        public static bool SFPrice(string mobileNo)
        {
            try
            {
                var res = _requestAPI.Send<CheckMemberResponse>(new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = _config.getAddressPricePortal(),
                    Endpoint = $"/member/{mobileNo}"
                });
                return res?.Result?.UsedSFRate ?? false;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Whether an individual sender is one the price portal prices specially (it has a record
        /// for the number), which gives the black-label priority; false when it has none or
        /// cannot be reached.
        /// </summary>
        public static bool CheckSpecialIndividualBlackLabel(string mobileNo)
        {
            try
            {
                return _requestAPI.Send<CheckMemberResponse>(new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = _config.getAddressPricePortal(),
                    Endpoint = $"/member/{mobileNo}"
                })?.Result != null;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + ex.Message);
                return false;
            }
        }
    }
}
