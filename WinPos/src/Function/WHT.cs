/*
 * Calls the withholding-tax endpoints of two back ends. Searching, saving, printing and reporting
 * go to the ApiUrl service through WebAPIUtil with the serverless credentials. Each of those
 * methods opens its helpers per call and lets exceptions reach the caller. SearchTaxDetailPOSWeb
 * instead sends through the shared RequestAPI instance to the POSWebAPI address with the POS web
 * credentials. It logs the request and the response, and returns the response only when its code
 * is HTTP 200.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Function
{
    public class WHT : IDisposable
    {
        private bool disposedValue = false;
        /// <summary>
        /// The logger is keyed on the declaring type, resolved through reflection when the static
        /// field initializes.
        /// </summary>
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created once per WHT instance and reused by each SearchTaxDetailPOSWeb call on it.
        /// </summary>
        private readonly RequestAPI _requestAPI = new RequestAPI(false);
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        private string json = string.Empty;
        private string url = string.Empty;
        private Hashtable ht;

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

        void IDisposable.Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Posts the search to WithHoldingTax/SearchTaxDetail on the ApiUrl service. The POS web
        /// variant below hits the same endpoint path on a different base address.
        /// </summary>
        public ResGetTaxDetailModel SearchTaxDetail(ReqGetTaxDetailModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/WithHoldingTax/SearchTaxDetail";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResGetTaxDetailModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResGetTaxDetailModel));
                    return cliResult;
                }
            }
        }

        #region WEB POS

        /// <summary>
        /// Returns null both when no response arrives and when ResponseCode is anything but OK.
        /// Callers therefore cannot tell a transport failure from a rejected request by the return
        /// value alone. The log entry written after the call holds the full response.
        /// </summary>
        public BaseResponse<ResGetTaxDetailModel> SearchTaxDetailPOSWeb(ReqGetTaxDetailModel input)
        {
            log.Info("SearchTaxDetailPOSWeb Start");

            using (Config config = new Config())
            {
                ApiRequestModel requestAPI = new ApiRequestModel()
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = config.getAppIDPosWeb(),
                    AppKey = config.getAppKeyPosWeb(),
                    Endpoint = "/WithHoldingTax/SearchTaxDetail",
                    Data = input
                };

                // Only the endpoint and request data are written to the log.
                log.Info($"SearchTaxDetailPOSWeb RequestAPI: {requestAPI.Endpoint} {JsonConvert.SerializeObject(requestAPI.Data)}");
                var response = _requestAPI.Send<BaseResponse<ResGetTaxDetailModel>>(requestAPI);
                log.Info($"SearchTaxDetailPOSWeb ResponseAPI: {JsonConvert.SerializeObject(response)}");

                // The null-conditional keeps a null response from throwing: null?.ResponseCode is
                // null, which is not equal to OK.
                if(response?.ResponseCode == HttpStatusCode.OK)
                    return response;
                else 
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Posts the filled tax form to WithHoldingTax/SaveWithHoldingTax and returns the reply
        /// without checking it.
        /// </summary>
        public ResSaveWithHoldingTaxModel SaveWithHoldingTax(ReqSaveWithHoldingTaxModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    // url and json are instance fields, so after this call they still hold the
                    // save request.
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/WithHoldingTax/SaveWithHoldingTax";
                    string result = webutil.WebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResSaveWithHoldingTaxModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResSaveWithHoldingTaxModel));
                    return cliResult;
                }
            }
        }


        /// <summary>
        /// The tax document number travels under the key receiptNo to the Print controller's
        /// PrintWHTReceipt action, along with the computer name.
        /// </summary>
        public ResPrintWHTReceiptModel PrintWHTReceipt(string withHoldingTaxNo, string computerName)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable
                {
                    { "receiptNo", withHoldingTaxNo },
                    { "computerName", computerName }
                };
                    var result = webutil.GetWebAPI<ResPrintWHTReceiptModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Print", "PrintWHTReceipt",
                                                                              config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId, ht);
                    return result;
                }
            }
        }

        /// <summary>
        /// dateFrom and dateTo are strings passed unparsed to Report/ReportWithHoldingTax, so the
        /// caller sets their format.
        /// </summary>
        public ResReportWithHoldingTaxModel ReportWithHoldingTax(string dateFrom, string dateTo)
        { 
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable
                {
                    { "dateFrom", dateFrom },
                    { "dateTo", dateTo }
                };
                    var result = webutil.GetWebAPI<ResReportWithHoldingTaxModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Report", "ReportWithHoldingTax",
                                                                              config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId, ht);
                    return result;
                }
            }
        }
    }
}
