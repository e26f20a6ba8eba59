/*
 * Records that a promotion code was used on a receipt by posting a JSON request to the promotion
 * web API. UpdatetoUsePromotionCode takes the customer from the shipment list and passes it to
 * UsePromotionCode. UsePromotionCode builds the request, sends it and treats a response code other
 * than "200" as a failure. It logs any error instead of rethrowing it, so callers get no signal
 * when recording fails.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class PromotionExtension
    {
        private static readonly ILogService _log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static void UpdatetoUsePromotionCode(this string promotionCode, double discount, string receiptNo)
        {
            // Collects the idCard of every checked shipment entry but uses only the first; if none
            // is checked, custs[0] throws before any request is sent.
            List<string> custs = Master.oShipmentMDE.Where(x => x.check == true).Select(x => x.idCard).ToList();
            UsePromotionCode(promotionCode, discount, receiptNo, custs[0]);
        }


        public static void UsePromotionCode(this string promotionCode, double usedAmount, string receiptNo, string usedCust)
        {
            UsePromotionRq request = new UsePromotionRq();
            try
            {
                request.promotionCode = promotionCode;
                request.usedAmount = usedAmount;
                // usedBy is the branch from the current profile, while usedCust identifies the
                // customer.
                request.usedBy = Master.oProfile.branchId;
                request.usedCust = usedCust;
                request.receiptNo = receiptNo;

                using (WebAPIUtil WebAPI = new WebAPIUtil())
                {
                    string strRequestMessage = JsonConvert.SerializeObject(request);
                    string strWEBAPI = System.Configuration.ConfigurationManager.AppSettings["CustPromoCodeUrl"].ToString() + "/PromotionCode/Use";
                    string strResponseMessage = WebAPI.WebApiHelper(strWEBAPI, strRequestMessage, "YOUR_CLIENT_ID", "YOUR_CLIENT_SECRET", true, false);
                    UsePromotionRs response = (UsePromotionRs)JsonConvert.DeserializeObject(strResponseMessage, typeof(UsePromotionRs));
                    if (response != null)
                    {
                        // A null response or null message counts as success; only an explicit
                        // non-"200" code raises, and the catch below logs the server's detail
                        // text.
                        if (response.message != null && !"200".Equals(response.message.code))
                        {
                            throw new Exception(response.message.detail);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("UsePromotionCode Error : " + ex);
                _log.Error("************************ promotionCode : " + promotionCode + "usedAmount : " + usedAmount + "Bath " + " usedCust : " + usedCust + " receiptNo : " + receiptNo);
            }
        }
    }
}
