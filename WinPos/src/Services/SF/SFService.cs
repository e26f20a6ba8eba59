using System.Net.Http;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Services.SF
{
    public static class SFService
    {
        private static readonly Config _config = new Config();

        /// <summary>
        /// The PVS price of a parcel from [POSPrice]; null when it cannot be reached.
        /// </summary>
        public static POSGetPricePVSResponse GetPricePVS(POSGetPricePVSRequest request)
        {
            using (var requestAPI = new RequestAPI(false))
            {
                return requestAPI.Send<POSGetPricePVSResponse>(new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = _config.getAddressPosPrice(),
                    Endpoint = "/price/pvs",
                    Data = request
                });
            }
        }
    }
}
