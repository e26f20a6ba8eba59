/*
 * Works with stock orders through the web API: product and order lookups, saving orders, status
 * and cancel updates, payment checks, QR payment generation and billing-address retrieval. Lookups
 * call GetWebAPI under the 'Stock' name with the stock-order app ID and key, plus optional
 * Hashtable query values. Body-carrying calls serialize the request, append a '/Stock/...' path to
 * ApiUrl and use the serverless app ID and key. Only the billing-address call goes to the separate
 * WebStockUrl setting. Each call opens and disposes its own WebAPIUtil and Config.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using WinPos.Models;
using WinPos.Common;

namespace WinPos.Function
{
    public class StockOrder : IDisposable
    {
        private bool disposedValue = false;
        /// <summary>
        /// Overwritten by each body-carrying call, so the fields reflect only the latest request.
        /// </summary>
        string json = string.Empty;
        string url = string.Empty;
        string spName = string.Empty;

        /// <summary>
        /// Only sets the disposed flag, so repeat calls are no-ops; the disposing branch releases
        /// nothing.
        /// </summary>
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

        #region "GetProductByShopCode"
        /// <summary>
        /// Unlike the other lookups, this takes the branch ID from the caller rather than
        /// Master.oProfile, and sends no query values.
        /// </summary>
        public ResGetProductByShopCodeModel GetProductByShopCode(string branchId)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    return  oWebAPI.GetWebAPI<ResGetProductByShopCodeModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Stock", "GetProductByShopCode", oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), branchId, null, false);
                }
            }
        }
        #endregion

        #region "GetOrderList"
        /// <summary>
        /// orderMonth is passed through under 'orderMonth' exactly as the caller supplies it;
        /// nothing here parses or checks its format.
        /// </summary>
        public ResGetOrderListModel GetOrderList(string orderMonth)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("orderMonth", orderMonth);

                    return oWebAPI.GetWebAPI<ResGetOrderListModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Stock", "GetOrderList", oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), Master.oProfile.branchId, ht, false);
                }
            }
        }
        #endregion

        #region "SaveOrder"
        /// <summary>
        /// Serializes the order and sends it to '/Stock/SaveOrder' with the serverless credentials,
        /// not the stock-order pair the lookups use. url is not reset first, so it keeps its
        /// previous value if serialization throws.
        /// </summary>
        public ResSaveOrderModel SaveOrder(ReqSaveOrderModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Stock/SaveOrder";

                    string oResult = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (ResSaveOrderModel)JsonConvert.DeserializeObject(oResult, typeof(ResSaveOrderModel));
                }
            }
        }
        #endregion

        #region "UpdatedStatus"
        /// <summary>
        /// The status change goes through PutWebApiHelper at '/Stock/UpdatedStatus', and the reply
        /// is deserialized into ResUpdatedStatusModel.
        /// </summary>
        public ResUpdatedStatusModel UpdatedStatus(ReqUpdatedStatusModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Stock/UpdatedStatus";

                    string oResult = oWebAPI.PutWebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless());
                    return (ResUpdatedStatusModel)JsonConvert.DeserializeObject(oResult, typeof(ResUpdatedStatusModel));
                }
            }
        }
        #endregion

        #region "GetOrderDetail"
        /// <summary>
        /// The orderNo parameter is sent under the key 'orderCode', while CheckPayment and
        /// GenarateQRPayment send theirs as 'orderNo'.
        /// </summary>
        public ResGetOrderDetailModel GetOrderDetail(string orderNo)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("orderCode", orderNo);

                    return oWebAPI.GetWebAPI<ResGetOrderDetailModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Stock", "GetOrderDetail", oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), Master.oProfile.branchId, ht, false);
                }
            }
        }
        #endregion

        #region "CheckPayment"
        /// <summary>
        /// Returns the Status model straight from GetWebAPI for the given order and the profile's
        /// branch.
        /// </summary>
        public Status CheckPayment(string orderNo)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("orderNo", orderNo);

                    return oWebAPI.GetWebAPI<Status>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Stock", "CheckPayment", oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), Master.oProfile.branchId, ht, false);

                }
            }
        }
        #endregion

        /// <summary>
        /// Body-carrying counterpart to CheckPayment: the whole request model is sent to
        /// '/Stock/CheckPaymentByReceipt' with the serverless credentials.
        /// </summary>
        public ResCheckPaymentByReceiptModel CheckPaymentByReceipt(ReqCheckPaymentByReceiptModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Stock/CheckPaymentByReceipt";

                    string oResult = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (ResCheckPaymentByReceiptModel)JsonConvert.DeserializeObject(oResult, typeof(ResCheckPaymentByReceiptModel));
                }
            }
        }

        /// <summary>
        /// Same query shape as CheckPayment, targeting the endpoint name 'GenarateQRPayment' as
        /// spelled.
        /// </summary>
        public ResGenarateQRPaymentDetailModel GenarateQRPayment(string orderNo)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("orderNo", orderNo);

                    return oWebAPI.GetWebAPI<ResGenarateQRPaymentDetailModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Stock", "GenarateQRPayment", oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), Master.oProfile.branchId, ht, false);

                }
            }
        }

        /// <summary>
        /// Cancellation uses PutWebApiHelper like UpdatedStatus, but with its own request and
        /// response models.
        /// </summary>
        public ResUpdateStatusCancelOrderModel UpdatedStatusToCancel(ReqUpdateStatusCancelOrderModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Stock/UpdatedStatusToCancel";

                    string oResult = oWebAPI.PutWebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless());
                    return (ResUpdateStatusCancelOrderModel)JsonConvert.DeserializeObject(oResult, typeof(ResUpdateStatusCancelOrderModel));
                }
            }
        }

        /// <summary>
        /// Goes to the WebStockUrl setting rather than ApiUrl, with no path appended.
        /// WebStockApiHelper receives the stock-order credentials and the fixed code 'SP152',
        /// passed as given.
        /// </summary>
        public ResGetBillingAddressStockModel GetBillingAddressStock(ReqGetBillingAddressStockModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["WebStockUrl"].ToString();

                    string oResult = oWebAPI.WebStockApiHelper(url, json, oConfig.getAppIdStockOrder(), oConfig.getAppKeyStockOrder(), "SP152");
                    return (ResGetBillingAddressStockModel)JsonConvert.DeserializeObject(oResult, typeof(ResGetBillingAddressStockModel));
                }
            }
        }


    }
}
