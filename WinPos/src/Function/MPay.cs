/*
 * Sends top-up, bill and fibre payment requests to two backends and deserializes each reply into
 * its own result model. Routes under "/AIS/" are built from the ApiUrl app setting. The bill and
 * fibre request routes use the address from Config.getWebAPIPaymentGatewayAddress. Every JSON call
 * passes WebApiHelper an app ID and key pair taken from Config, either the serverless pair or the
 * payment-gateway pair. Each method stands alone: nothing here stores a result or checks that a
 * request call came before its confirm call. The json and url fields are reset and refilled on
 * every call.
 */
using System;
using System.Collections;
using System.Configuration;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using log4net;
using Newtonsoft.Json;

namespace WinPos.Function
{
    public class MPay : IDisposable
    {

        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        bool disposedValue = false;
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        string json = string.Empty;
        string url = string.Empty;

        #region " IDisposable Support "
        /// <summary>
        /// Releases nothing. It only sets disposedValue, so disposing twice has no further effect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
            }
            this.disposedValue = true;
        }

        /// <summary>
        /// Because this is an explicit implementation, Dispose is reachable only through
        /// IDisposable or a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// The Config instance is created per call only to supply the serverless app ID and key.
        /// The WebAPIUtil instance is also per call, and both are disposed when the method returns
        /// or throws.
        /// </summary>
        public ResMPayTopupModel MPayTopup(ReqMPayTopupModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    // If the ApiUrl setting is missing, the indexer returns null and ToString
                    // throws NullReferenceException before anything is sent.
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/AIS/MPayTopup";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDServerless(), cfg.getAppKeyServerless());
                    return JsonConvert.DeserializeObject<ResMPayTopupModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Takes the same request model as MPayTopup and differs only in route and result type. One
        /// filled ReqMPayTopupModel can therefore drive either call.
        /// </summary>
        public ResAirPayTopuModel AirPayTopup(ReqMPayTopupModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/AIS/AirPayTopup";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDServerless(), cfg.getAppKeyServerless());
                    return JsonConvert.DeserializeObject<ResAirPayTopuModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Sends the confirm request to the ApiUrl backend with serverless credentials. Nothing
        /// here links it to an earlier AirPayTopup call; whatever ties them together must be inside
        /// the request model.
        /// </summary>
        public ResAirPayTopupConfirmModel AirPayTopupConfirm(ReqAirPayTopupConfirmModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/AIS/AirPayTopupConfirm";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDServerless(), cfg.getAppKeyServerless());
                    return JsonConvert.DeserializeObject<ResAirPayTopupConfirmModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Uses GetWebAPI instead of WebApiHelper. It passes the base address, the names "Print"
        /// and "PrintMPayTopup", the serverless credentials and Master.oProfile.branchId, plus a
        /// Hashtable whose only entry is transactionId. A null Master.oProfile throws here.
        /// Hashtable.Add throws only on a null key, so a null transactionId is still added.
        /// </summary>
        public ResPrintMPayTopupModel PrintMPayTopup(string transactionId)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    Hashtable header = new Hashtable();
                    header.Add("transactionId", transactionId);
                    return webAPI.GetWebAPI<ResPrintMPayTopupModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Print", "PrintMPayTopup", cfg.getAppIDServerless(), cfg.getAppKeyServerless(), Master.oProfile.branchId, header);
                }
            }
        }

        /// <summary>
        /// Goes to the payment-gateway address rather than ApiUrl and authenticates with the
        /// payment-gateway ID and key. AisBillConfirm and CheckAisFibre use the same pairing.
        /// </summary>
        public ResAISBillModel CheckAisBill(ReqAISBillModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = cfg.getWebAPIPaymentGatewayAddress() + "/mpay/api/BillService/gsm/request";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDPaymentGateway(), cfg.getAppKeyPaymentGateway());
                    return JsonConvert.DeserializeObject<ResAISBillModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Uses the same gateway address and credentials as CheckAisBill; only the "confirm1" route
        /// and the result type differ.
        /// </summary>
        public ResAISBillConfirmModel AisBillConfirm(ReqAISBillConfirmModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = cfg.getWebAPIPaymentGatewayAddress() + "/mpay/api/BillService/gsm/confirm1";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDPaymentGateway(), cfg.getAppKeyPaymentGateway());
                    return JsonConvert.DeserializeObject<ResAISBillConfirmModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Mixes the two backends: the URL comes from ApiUrl like the top-up calls, but the
        /// credentials are the payment-gateway pair, not the serverless one.
        /// </summary>
        public ResConfirmAisBillModel ConfirmAisBill(ReqConfirmAisBillModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/AIS/AisBillConfirm";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDPaymentGateway(), cfg.getAppKeyPaymentGateway());
                    return JsonConvert.DeserializeObject<ResConfirmAisBillModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Uses the "Airnet/Request" route on the payment-gateway address with gateway credentials,
        /// mirroring CheckAisBill.
        /// </summary>
        public ResAisFibrePaymentGatewayModel CheckAisFibre(ReqAisFibrePaymentGatewayModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = cfg.getWebAPIPaymentGatewayAddress() + "/mpay/api/Airnet/Request";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDPaymentGateway(), cfg.getAppKeyPaymentGateway());
                    return JsonConvert.DeserializeObject<ResAisFibrePaymentGatewayModel>(strRes);
                }
            }
        }

        /// <summary>
        /// Takes ReqConfirmAisBillModel, the same request type as ConfirmAisBill. Like that method,
        /// it pairs the ApiUrl address with payment-gateway credentials; only the route and result
        /// type differ.
        /// </summary>
        public ResConfirmAisFibreModel ConfirmAisFibre(ReqConfirmAisBillModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/AIS/AisFibreConfirm";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDPaymentGateway(), cfg.getAppKeyPaymentGateway());
                    return JsonConvert.DeserializeObject<ResConfirmAisFibreModel>(strRes);
                }
            }
        }
    }
}
