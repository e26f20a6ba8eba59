/*
 * Posts a booking's shop consignments to the POSWeb auto-booking send-edi-consignment-info
 * endpoint, with the current branch from Master.oProfile and the POSWeb app id and key. It returns
 * the Result of the reply envelope.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Services.TELSAVIA
{
    public static class TELSAVIAService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);

        /// <summary>
        /// Sends the consignments of a booking to TELSAVIA; the reply lists the numbers it took.
        /// </summary>
        public static AutoBookingShopConsignmentModel SendEDIConsignmentInfo(string bookingNo, List<ShopConsignmentModel> shopConsignments)
        {
            // No exception is caught here, so any exception from RequestAPI.Send reaches the
            // caller; a null envelope gives null.
            return _requestAPI.Send<BaseResponse<AutoBookingShopConsignmentModel>>(new ApiRequestModel
            {
                Method = HttpMethod.Post,
                BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                AppId = _config.getAppIDPosWeb(),
                AppKey = _config.getAppKeyPosWeb(),
                Endpoint = "/auto-booking/send-edi-consignment-info",
                Data = new { booking_no = bookingNo, branch_id = Master.oProfile.branchId, consignments = shopConsignments }
            })?.Result;
        }
    }
}
