using Newtonsoft.Json;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Services.SF
{
    public static class SFService
    {
        /// <summary>
        /// Prices a parcel through the POS price service (PVS): POST {POSPrice}/price/pvs.
        /// </summary>
        public static POSGetPricePVSResponse GetPricePVS(POSGetPricePVSRequest request)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                string res = webAPI.WebApiHelper(new Config().getAddressPosPrice().TrimEnd('/') + "/price/pvs", JsonConvert.SerializeObject(request));
                return JsonConvert.DeserializeObject<POSGetPricePVSResponse>(res);
            }
        }
    }
}
