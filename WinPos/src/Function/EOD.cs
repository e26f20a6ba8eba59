/*
 * Exposes the end-of-day and close-shop calls of the POS web API as one typed method each. Every
 * method opens a WebAPIUtil and a Config for the call only and builds its address from the ApiUrl
 * app setting. Lookups go through GetWebAPI with a controller, an action, the logged-in branch
 * from Master.oProfile and a Hashtable of query values. Submissions serialize a request model to
 * JSON and send it through WebApiHelper. Most calls sign with the serverless app ID and key, but
 * GetTempToETax and GetOnlineDevice use the stock-order pair. No method catches exceptions, so
 * network, configuration and deserialization errors reach the caller.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using WinPos.Models;
using WinPos.Common;
using System.Configuration;
using System.Collections;

namespace WinPos.Function
{
    public class EOD : IDisposable
    {
        /// <summary>
        /// Set once Dispose has run. The class holds no unmanaged resources, so this flag only
        /// records that disposal happened.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Scratch fields shared by each JSON-sending method. Each call resets json before
        /// serializing and then overwrites url, so the fields keep only the most recent request.
        /// </summary>
        private string json = string.Empty;
        private string url = string.Empty;
        private string spName = string.Empty;

        /// <summary>
        /// disposedValue is set whether or not disposing is true, so later calls skip the body of
        /// the check.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
            }

            disposedValue = true;
        }

        /// <summary>
        /// Implemented explicitly, so Dispose is reachable only through an IDisposable reference,
        /// which is what a using statement uses. SuppressFinalize tells the runtime not to run a
        /// finalizer for this object.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sends an empty parameter table, so the request carries only the branch from
        /// Master.oProfile. It is signed with the stock-order credentials.
        /// </summary>
        public ResGetTempToETaxModel GetTempToETax()
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    // GetWebAPI takes, in order, the base URL, controller, action, app ID, app
                    // key, branch and parameter table; every lookup in this class uses that same
                    // order.
                    var result = webutil.GetWebAPI<ResGetTempToETaxModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                          "EOD",
                                                                          "GetTempToETax",
                                                                          config.getAppIdStockOrder(),
                                                                          config.getAppKeyStockOrder(),
                                                                          Master.oProfile.branchId,
                                                                          ht);
                    return result;
                }
            }
        }

        /// <summary>
        /// Posts the serialized input to EOD/PostToETax and returns the deserialized reply. If the
        /// ApiUrl setting is missing, ToString throws NullReferenceException before any request is
        /// sent.
        /// </summary>
        public ResPostoETaxModel SendPosToETax(ReqPostoETaxModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/PostToETax";
                    // WebApiHelper returns the raw response text, which DeserializeObject then
                    // maps onto ResPostoETaxModel by property name.
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResPostoETaxModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResPostoETaxModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// reportDate is passed through as a string without parsing, so its format must be the one
        /// the API expects.
        /// </summary>
        public ResPaymentCustomerInformationModel PyamentCustomerInformation(string reportDate)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    // ht is a local here, so each lookup starts with a fresh table.
                    ht.Add("reportDate", reportDate);
                    var result = webutil.GetWebAPI<ResPaymentCustomerInformationModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                                       "EOD",
                                                                                       "PyamentCustomerInformation",
                                                                                       config.getAppIDServerless(),
                                                                                       config.getAppKeyServerless(),
                                                                                       Master.oProfile.branchId,
                                                                                       ht);
                    return result;
                }
            }
        }

        public ResPaymentRequestOTPModel PaymentRequestOTP(string mobileNo)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    // mobileNo is the only parameter, and no format check happens before it is
                    // sent.
                    ht.Add("mobileNo", mobileNo);
                    // This is the only call in this class that passes ReqType: true to GetWebAPI;
                    // every other lookup leaves that parameter at its default.
                    var result = webutil.GetWebAPI<ResPaymentRequestOTPModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                                       "EOD",
                                                                                       "PaymentRequestOTP",
                                                                                       config.getAppIDServerless(),
                                                                                       config.getAppKeyServerless(),
                                                                                       Master.oProfile.branchId,
                                                                                       ht, ReqType: true);
                    return result;
                }
            }
        }

        /// <summary>
        /// Serializes the input, posts it to EOD/PaymentVerifyOTP and deserializes the reply. A
        /// body that is not valid JSON makes DeserializeObject throw, and that exception reaches
        /// the caller.
        /// </summary>
        public ResPaymentVerifyOTPModel PaymentVerifyOTP(ReqPaymentVerifyOTPModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/PaymentVerifyOTP";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResPaymentVerifyOTPModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResPaymentVerifyOTPModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// Posts the payment request model to EOD/PaymentRequest and returns the reply as it is, so
        /// checking its status fields is left to the caller.
        /// </summary>
        public ResPaymentRequestModel PaymentRequest(ReqPaymentRequestModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/PaymentRequest";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResPaymentRequestModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResPaymentRequestModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// Passes reportDate under the same key as PyamentCustomerInformation, but to the
        /// PaymentVerify action.
        /// </summary>
        public ResPaymentVerifyModel PaymentVerify(string reportDate)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("reportDate", reportDate);
                    var result = webutil.GetWebAPI<ResPaymentVerifyModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                           "EOD",
                                                                           "PaymentVerify",
                                                                           config.getAppIDServerless(),
                                                                           config.getAppKeyServerless(),
                                                                           Master.oProfile.branchId,
                                                                           ht);
                    return result;
                }
            }
        }

        /// <summary>
        /// Posts the QR-generation request and returns the reply unchanged; no field of it is
        /// inspected here.
        /// </summary>
        public ResGenarateQRPaymentForCloseShopModel GenarateQRPaymentForCloseShop(ReqGenarateQRPaymentForCloseShopModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/GenarateQRPaymentForCloseShop";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResGenarateQRPaymentForCloseShopModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result,
                                                                                                                          typeof(ResGenarateQRPaymentForCloseShopModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// Posts the receipt check to EOD/CheckPaymentByReceipt, reusing the shared json and url
        /// fields like the other posts.
        /// </summary>
        public ResCheckQRPaymentByReceiptModel CheckPaymentByReceipt(ReqCheckQRPaymentByReceiptModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/CheckPaymentByReceipt";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResCheckQRPaymentByReceiptModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResCheckQRPaymentByReceiptModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// The branchId argument goes into the parameter table, while the branch passed separately
        /// to GetWebAPI is always the logged-in profile's, so the two can differ. Calls the
        /// GetOnlineDevices action with the stock-order credentials.
        /// </summary>
        public ResGetOnlineDevicesModel GetOnlineDevice(string branchId)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("branchId ", branchId);
                    var result = webutil.GetWebAPI<ResGetOnlineDevicesModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                          "EOD",
                                                                          "GetOnlineDevices",
                                                                          config.getAppIdStockOrder(),
                                                                          config.getAppKeyStockOrder(),
                                                                          Master.oProfile.branchId,
                                                                          ht);
                    return result;
                }
            }
        }

        /// <summary>
        /// Posts the package update to EOD/UpdatePackageToWebStock with the serverless credentials,
        /// unlike GetTempToETax and GetOnlineDevice, which use the stock-order pair.
        /// </summary>
        public ResUpdatePackageToWebStockModel UpdatePackageToWebStock(ReqUpdatePackageToWebStockModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/UpdatePackageToWebStock";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResUpdatePackageToWebStockModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResUpdatePackageToWebStockModel));
                    return cliResult;
                }
            }
        }

        /// <summary>
        /// Builds the parameter table with a collection initializer. closeShopDate is sent as
        /// given, under the key closeShopDate, to the GetCloseShopType action.
        /// </summary>
        public ResCloseShopType GetCloseShopType(string closeShopDate)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    var ht = new Hashtable
                    {
                        { "closeShopDate", closeShopDate }
                    };
                    var result = webutil.GetWebAPI<ResCloseShopType>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                                                                     "EOD",
                                                                     "GetCloseShopType",
                                                                     config.getAppIDServerless(),
                                                                     config.getAppKeyServerless(),
                                                                     Master.oProfile.branchId,
                                                                     ht);
                    return result;
                }
            }
        }
    }
}
