/*
 * Client for wallet top-up payment operations on the serverless API at the ApiUrl setting, and
 * every request authenticates with the serverless app ID and key from Config. Top-up and its
 * verification post the same request model as JSON through WebApiHelper to different Payment
 * routes. Printing and the detail report are GETs through WebAPIUtil.GetWebAPI, keyed by
 * transaction ID or by report date and keyword, and both also send the branch from the static
 * Models.Master profile. The base URL is read once into _apiUrl when the object is constructed,
 * whereas the detail report reads the setting again on each call.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using WinPos.Common;
using WinPos.Log;
using System.Reflection;

namespace WinPos.Function
{
    public class Payment : IDisposable
    {
        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }
        }
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// This is evaluated in the field initializer, so a missing ApiUrl setting makes the
        /// constructor itself throw NullReferenceException.
        /// </summary>
        private readonly string _apiUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString();
        private Hashtable ht;
        CultureInfo enGB = new CultureInfo("en-US");
        private string json = string.Empty;
        private string url = string.Empty;
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        #region POSServerless

        /// <summary>
        /// รับชำระเงินจาก JalratroWalletTopUp
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Models.ResJalratroWalletTopupModel JalratroWalletTopup(Models.ReqJalratroWalletTopupModel input)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // The field is reset and then overwritten at once; after the call returns, the
                    // json and url fields keep the last request body and URL.
                    json = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = _apiUrl + "/Payment/KerrywalletTopup";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());

                    // The string is deserialized by runtime type and cast; properties missing from
                    // the response are left at their defaults instead of causing an error.
                    return (Models.ResJalratroWalletTopupModel)JsonConvert.DeserializeObject(result, typeof(Models.ResJalratroWalletTopupModel));
                }
            }
        }

        /// <summary>
        /// ตรวจสอบการรับชำระ Jalratro wallet topup
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Models.ResJalratroWalletTopupVerifyModel JalratroWalletTopupVerify(Models.ReqJalratroWalletTopupModel input)
        {
            // Takes the same request type as the top-up call, posts it to the verify route and
            // deserializes the reply into a separate verify response model.
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = _apiUrl + "/Payment/KerrywalletTopupVerify";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());

                    return (Models.ResJalratroWalletTopupVerifyModel)JsonConvert.DeserializeObject(result,
                        typeof(Models.ResJalratroWalletTopupVerifyModel));
                }
            }
        }
        #endregion

        /// <summary>
        /// PrintJalratroWalletTopup
        /// </summary>
        /// <param name="transactionId"></param>
        /// <returns></returns>
        public Models.ResPrintJalratroWalletTopupModel PrintJalratroWalletTopup(string transactionId)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // A local Hashtable shadows the ht field, so the field stays unset;
                    // transactionId is the only query value.
                    Hashtable ht = new Hashtable();
                    ht.Add("transactionId", transactionId);
                    return webApiConnection.GetWebAPI<Models.ResPrintJalratroWalletTopupModel>(url: _apiUrl,
                        node: "Print", operation: "PrintJalratroWalletTopup", appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless(),
                        branchId: Models.Master.oProfile.branchId, ht, isAccessToken: false, isRemoteParams: false);
                }
            }
        }

        public Models.ResGetJalratroWalletTopupModel GetJalratroWalletTopupDetail(string reportDate, string keyword)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // reportDate and keyword are passed as strings exactly as given, with no
                    // parsing or formatting here. The call is routed under the Shipment node, not
                    // Payment.
                    Hashtable ht = new Hashtable();
                    ht.Add("reportDate", reportDate);
                    ht.Add("keyword", keyword);
                    return webApiConnection.GetWebAPI<Models.ResGetJalratroWalletTopupModel>(url: ConfigurationManager.AppSettings["ApiUrl"].ToString(), node: "Shipment",
                        operation: "GetJalratroWalletTopupDetail", appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless(),
                        branchId: Models.Master.oProfile.branchId, ht, isAccessToken: false, isRemoteParams: false);
                }
            }
        }

    }
}
