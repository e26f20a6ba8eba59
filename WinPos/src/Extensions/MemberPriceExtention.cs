/*
 * Fills the shared Models.Master.memberPriceMobileModel cache with member pricing for a sender
 * mobile. GetMemberPriceDetail first checks the mobile against the master member price list and
 * resets the cache when it isn't listed. When it is listed and the cache holds a different phone,
 * it calls GetMemberPrice. That method queries the web API's Shipment/GetMemberPriceDetail with
 * the mobile number. Exceptions are logged and swallowed, so the cache stays however far it got
 * before the failure.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace WinPos.Extensions
{
    public static class MemberPriceExtention
    {
        public static void GetMemberPriceDetail(this string senderMobile)
        {
            try
            {
                // A null master list is treated as empty, so every mobile then resets the cache.
                var memberPrice = Models.Master.oMasterData.memberPrice ?? new List<Models.MemberPriceModel>();
                if (memberPrice.Any(x => x.mobileNo == senderMobile))
                {
                    var getMemPrice = memberPrice.FirstOrDefault(x => x.mobileNo == senderMobile);
                    // No API call is made when the cache already belongs to this phone, and the
                    // cached pricing is kept.
                    if (Models.Master.memberPriceMobileModel?.phoneNo != senderMobile)
                    {
                        var res = GetMemberPrice(senderMobile);
                        // Only a status code of the string "200" updates the cache; any other
                        // response replaces the cache with a fresh empty model.
                        if (res?.status?.statusCode == 200.ToString())
                        {
                            Models.Master.memberPriceMobileModel.phoneNo = senderMobile;
                            // A null service code falls back to "2D".
                            Models.Master.memberPriceMobileModel.serviceCode = getMemPrice?.serviceCode ?? "2D";
                            Models.Master.memberPriceMobileModel.isRasRebate = getMemPrice?.isRasRebate ?? false;
                            // A null detail list is stored as an empty list, so readers can
                            // enumerate it without a null check.
                            Models.Master.memberPriceMobileModel.memberPriceDetail = res.memberPriceDetail ?? new List<Models.MemberPriceDetailModel>();
                        }
                        else
                        {
                            Models.Master.memberPriceMobileModel = new Models.MemberPriceMobileModel();
                        }
                    }
                }
                else
                {
                    Models.Master.memberPriceMobileModel = new Models.MemberPriceMobileModel();
                }
            }
            catch (System.Exception ex)
            {

                // The caller gets no signal of the failure beyond this log line.
                _log.Error($"GetMemberPriceDetail: {ex.Message}");
            }                
        }
        public static Models.ResMemberPriceModel GetMemberPrice(this string mobileNo)
        {
            // Starts as an empty model and is replaced by the API result.
            var res = new Models.ResMemberPriceModel();
            using (Common.WebAPIUtil web = new Common.WebAPIUtil())
            {
                using (Config objSave = new Config())
                {
                    Hashtable hashedField = new Hashtable()
                       {
                            {"mobileNo",mobileNo}
                       };
                    string url = ConfigurationManager.AppSettings["ApiUrl"].ToString();
                    // Authenticates with the serverless app ID and key from Config and sends the
                    // current profile's branch ID.
                    res = web.GetWebAPI<Models.ResMemberPriceModel>(url, "Shipment", "GetMemberPriceDetail", objSave.getAppIDServerless(), objSave.getAppKeyServerless(), Models.Master.oProfile.branchId, hashedField, false, false);

                }
            }
            return res;
        }
        /// <summary>
        /// Logger named after the declaring type, used by GetMemberPriceDetail's error path.
        /// </summary>
        private static readonly Log.ILogService _log =
            new Log.FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
