/*
 * Sends shipment, receipt, payment-check and sampling requests to the web API at the ApiUrl
 * setting, and runs shipment lookups against it. Body-carrying calls serialize the request model
 * with Json.NET and append a '/Shipment/...' or '/Sampling/...' path. They send it through
 * WebApiHelper, or through PutWebApiHelper for cancellation and WebApiHelperNoWaiting for
 * sampling, using the serverless app ID and key, and then deserialize the returned string into the
 * response type. Lookups instead build a Hashtable of query values and call GetWebAPI with
 * 'Shipment', an endpoint name and, in most of them, the profile's branch ID. Each call opens and
 * disposes its own WebAPIUtil and Config.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using WinPos.Models;
using WinPos.Common;
using WinPos.Models.Shipment;

namespace WinPos.Function
{
    public class Shipment : IDisposable
    {
        private bool disposedValue = false;
        /// <summary>
        /// Scratch fields reused by every body-carrying call. Each call resets and then refills
        /// them, so afterwards they hold only that request's JSON and URL.
        /// </summary>
        string json = string.Empty;
        string url = string.Empty;

        /// <summary>
        /// Only sets the disposed flag. The disposing branch releases nothing, and later calls do
        /// nothing because of the flag check.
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

        #region "CreateShipment"
        /// <summary>
        /// Serializes input, appends '/Shipment/CreateShipment' to ApiUrl, sends the result through
        /// WebApiHelper and deserializes the returned string into CreateShipmentRs.
        /// </summary>
        public CreateShipmentRs CreateShipment(CreateShipmentRq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    // The reset is overwritten just below. It matters only if serialization
                    // throws, in which case the fields are left empty instead of holding the
                    // previous request.
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    // There is no ToString here, so a missing ApiUrl setting concatenates as empty
                    // and yields just the path instead of throwing. Example: an ApiUrl of 'X'
                    // gives 'X/Shipment/CreateShipment'.
                    url = ConfigurationManager.AppSettings["ApiUrl"] + "/Shipment/CreateShipment";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (CreateShipmentRs)JsonConvert.DeserializeObject(oResults, typeof(CreateShipmentRs));
                }
            }
        }
        #endregion

        #region "CanceledConsignment"
        /// <summary>
        /// Cancellation goes through PutWebApiHelper, which takes no trailing flag, unlike the
        /// WebApiHelper calls.
        /// </summary>
        public CanceledConsignmentRs CanceledConsignment(CanceledConsignmentRq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/CanceledConsignment";
                    string oResults = oWebAPI.PutWebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless());
                    return (CanceledConsignmentRs)JsonConvert.DeserializeObject(oResults, typeof(CanceledConsignmentRs));
                }
            }
        }
        #endregion
        #region "SaveShipment"
        /// <summary>
        /// Same sequence as CreateShipment against '/Shipment/SaveShipment'. Here a missing ApiUrl
        /// setting throws at ToString.
        /// </summary>
        public SaveShipmentRs SaveShipment(SaveShipmentRq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveShipment";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (SaveShipmentRs)JsonConvert.DeserializeObject(oResults, typeof(SaveShipmentRs));
                }
            }
        }
        #endregion
        #region "Receipt"
        /// <summary>
        /// Same sequence against '/Shipment/SaveReceipt', deserialized into SaveReceiptRs.
        /// </summary>
        public SaveReceiptRs SaveReceipt(SaveReceiptRq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveReceipt";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (SaveReceiptRs)JsonConvert.DeserializeObject(oResults, typeof(SaveReceiptRs));
                }
            }
        }

        /// <summary>
        /// Takes the V2 request model but deserializes into the same SaveReceiptRs as SaveReceipt,
        /// so callers read both results the same way.
        /// </summary>
        public SaveReceiptRs SaveReceiptV2(SaveReceiptV2Rq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveReceiptV2";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (SaveReceiptRs)JsonConvert.DeserializeObject(oResults, typeof(SaveReceiptRs));
                }
            }
        }


        /// <summary>
        /// Uses the same request and response types as SaveReceiptV2 and differs only in the
        /// '/Shipment/SaveTaxInvoiceSF' path.
        /// </summary>
        public SaveReceiptRs SaveTaxInvoiceSF(SaveReceiptV2Rq input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveTaxInvoiceSF";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (SaveReceiptRs)JsonConvert.DeserializeObject(oResults, typeof(SaveReceiptRs));
                }
            }
        }

        /// <summary>
        /// Same sequence against '/Shipment/SaveReceiptDLY29', with its own request and response
        /// models.
        /// </summary>
        public SaveReceiptDLY29Rs SaveReceiptDLY29(CreateShipmentDLY29Request input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveReceiptDLY29";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (SaveReceiptDLY29Rs)JsonConvert.DeserializeObject(oResults, typeof(SaveReceiptDLY29Rs));
                }
            }
        }
        #endregion
        #region "GetReadyShipmentToReceipt"
        /// <summary>
        /// Query lookup: userId goes into a Hashtable under 'userId', and GetWebAPI sends it along
        /// with the profile's branch ID. Hashtable accepts null values, so a null userId is added
        /// as an entry rather than rejected.
        /// </summary>
        public ReadyShipmentToReceiptRs GetReadyShipmentToReceipt(string userId)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("userId", userId);

                    return oWebAPI.GetWebAPI<ReadyShipmentToReceiptRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Shipment", "ReadyShipmentToReceipt", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, ht, false);
                }
            }
        }
        #endregion
        #region "GetDataByConsignment"
        /// <summary>
        /// Sends consignmentNo and userId as two query entries alongside the branch ID. The result
        /// type shares the method's name.
        /// </summary>
        public GetDataByConsignment GetDataByConsignment(string consignmentNo, string userId)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("consignmentNo", consignmentNo);
                    ht.Add("userId", userId);

                    return oWebAPI.GetWebAPI<GetDataByConsignment>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Shipment", "GetDataByConsignment", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, ht, false);
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// The mobile number is sent under the key 'keyword'. The collection initializer performs
        /// the same Hashtable.Add as the other lookups.
        /// </summary>
        public AddressHistory GetAddressHistory(string Mobile)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable
                    {
                        { "keyword", Mobile }
                    };

                    return oWebAPI.GetWebAPI<AddressHistory>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Shipment", "AddressHistory", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, ht, false);
                }
            }
        }
        #endregion 

        /// <summary>
        /// Serializes the EDC status request and sends it to '/Shipment/CheckEDCPaymentStatus'
        /// through WebApiHelper, then deserializes the reply into ResCheckEDCPaymentStatusModel.
        /// </summary>
        public ResCheckEDCPaymentStatusModel CheckEDCPaymentStatus(ReqCheckEDCPaymentStatusModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/CheckEDCPaymentStatus";
                    string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                    return (ResCheckEDCPaymentStatusModel)JsonConvert.DeserializeObject(oResults, typeof(ResCheckEDCPaymentStatusModel));
                }
            }
        }

        /// <summary>
        /// Sends the telephone number under 'custTelephone' to the 'VerifyPromotionUse' endpoint
        /// with the profile's branch ID.
        /// </summary>
        public ResGetVerifyPromotionUseModel GetVerifyPromotionUse(string telephone)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("custTelephone", telephone);

                    return oWebAPI.GetWebAPI<ResGetVerifyPromotionUseModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Shipment", "VerifyPromotionUse", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, ht, false);
                }
            }
        }

        /// <summary>
        /// Also sends the number as 'custTelephone'. It passes Mobile, not
        /// Master.oProfile.branchId, in the argument position the other lookups use for the branch
        /// ID, so the profile's branch is not part of this request.
        /// </summary>
        public ReceiptHeadModel GetReceiptHead(string Mobile)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    Hashtable ht = new Hashtable();

                    ht.Add("custTelephone", Mobile);

                    return oWebAPI.GetWebAPI<ReceiptHeadModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "Shipment", "ReceiptHead", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Mobile, ht, false);
                }
            }
        }

        /// <summary>
        /// Sends the serialized sampling model to '/Sampling/UpdateSampling' through
        /// WebApiHelperNoWaiting and returns void, so no response reaches the caller.
        /// </summary>
        public void SentSampling(Models.Sampling.SamplingModel input)
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Sampling/UpdateSampling";
                    oWebAPI.WebApiHelperNoWaiting(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless());
                }
            }
        }

        /// <summary>
        /// The only method here with a catch. Any exception from configuration, serialization, the
        /// request or deserialization yields a new BaseResponse with default field values, so a
        /// failure reaches the caller as an empty-valued response instead of an exception.
        /// </summary>
        public BaseResponse<VerifyTotalAmountByConsingmentResponse> VerifyTotalAmount(VerifyTotalAmountByConsingmentRequest input)
        {

            try
            {
                using (WebAPIUtil oWebAPI = new WebAPIUtil())
                {
                    using (Config oConfig = new Config())
                    {
                        json = string.Empty;
                        url = string.Empty;

                        json = JsonConvert.SerializeObject(input);
                        url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/verifytotalamount";
                        string oResults = oWebAPI.WebApiHelper(url, json, oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), true);
                        return (BaseResponse<VerifyTotalAmountByConsingmentResponse>)JsonConvert.DeserializeObject(oResults, typeof(BaseResponse<VerifyTotalAmountByConsingmentResponse>));
                    }
                }
            }
            catch (Exception)
            {
                return new BaseResponse<VerifyTotalAmountByConsingmentResponse>() { };
            }


        }


    }
}
