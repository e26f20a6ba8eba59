/*
 * Looks up and saves members and their billing accounts, and fetches billing-address data and an
 * OTP for a mobile number, all over HTTP. Reads go through WebAPIUtil.GetWebAPI on the ApiUrl
 * backend, naming the "Shipment" controller and an action, and passing a Hashtable of parameters.
 * Saves serialize the request, post it to a "/Shipment/..." route through WebApiHelper with
 * serverless credentials, and deserialize the reply. The two billing-address lookups instead take
 * full URLs from Config and use WebApiBillingHelper, which gets no credentials. The json and url
 * fields are overwritten by the methods that build JSON.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Function
{
    public class Member : IDisposable
    {

        bool disposedValue = false;
        string json = string.Empty;
        string url = string.Empty;

        #region " IDisposable Support "
        /// <summary>
        /// Only sets disposedValue; nothing is released, and calling it again has no further
        /// effect.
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
        /// Because this is an explicit interface implementation, Dispose is available only through
        /// IDisposable or a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region "GetMemberInfo"
        /// <summary>
        /// Passes codAccountId in the argument slot where the other GetWebAPI calls pass
        /// Master.oProfile.branchId, along with an empty Hashtable. The account ID is therefore the
        /// only input this lookup sends.
        /// </summary>
        public GetDataMemberRs SearchDataMember(string codAccountId)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    Hashtable header = new Hashtable();
                    return webAPI.GetWebAPI<GetDataMemberRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "GetMember", cfg.getAppIDServerless(), cfg.getAppKeyServerless(), codAccountId, header);
                }
            }
        }
        #endregion

        #region "SaveMemberInfo"
        /// <summary>
        /// Unlike the MPay methods, url is not cleared first; it is simply overwritten below. The
        /// ApiUrl setting must exist or ToString throws.
        /// </summary>
        public SaveMemberRs SaveMember(SaveMemberRq input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveMember";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDServerless(), cfg.getAppKeyServerless());
                    return JsonConvert.DeserializeObject<SaveMemberRs>(strRes);
                }
            }
        }
        #endregion

        #region "Search BillingAccount"
        /// <summary>
        /// Sends memberId as the only Hashtable entry alongside the profile's branchId. A null
        /// Master.oProfile throws here.
        /// </summary>
        public ResGetDataBillingAddressListModel SearchCODAccount(string memberId)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    Hashtable header = new Hashtable();
                    header.Add("memberId", memberId);
                    return webAPI.GetWebAPI<ResGetDataBillingAddressListModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "BillingAddressList", cfg.getAppIDServerless(), cfg.getAppKeyServerless(), Master.oProfile.branchId, header);
                }
            }
        }
        #endregion

        #region "GetOTPBillingAddress"
        /// <summary>
        /// Same shape as SearchCODAccount, with mobileNo as the single entry and the "GetOTP"
        /// action.
        /// </summary>
        public ResGetOTPBillingAddressModel GetOTPBillingAddress(string mobileNo)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    Hashtable header = new Hashtable();
                    header.Add("mobileNo", mobileNo);
                    return webAPI.GetWebAPI<ResGetOTPBillingAddressModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "GetOTP", cfg.getAppIDServerless(), cfg.getAppKeyServerless(), Master.oProfile.branchId, header);
                }
            }
        }
        #endregion

        #region "SaveBillingAccount"
        /// <summary>
        /// Same path as SaveMember, posting to "/Shipment/SaveBillingAddress" with serverless
        /// credentials.
        /// </summary>
        public ResCreateBillingAccountModel SaveBillingAccount(ReqCreateBillingAccountModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Shipment/SaveBillingAddress";
                    string strRes = webAPI.WebApiHelper(url, json, cfg.getAppIDServerless(), cfg.getAppKeyServerless());
                    return JsonConvert.DeserializeObject<ResCreateBillingAccountModel>(strRes);
                }
            }
        }
        #endregion

        #region "GetBillingAddress"
        /// <summary>
        /// Config.getWebAPIBillingAddress supplies the whole URL with no route appended. The body
        /// goes through WebApiBillingHelper, which takes only the URL and JSON.
        /// </summary>
        public ResGetBillingAddressModel GetBillingAddress(ReqGetBillingAddressModel input)
        {

            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = cfg.getWebAPIBillingAddress();
                    string strRes = webAPI.WebApiBillingHelper(url, json);
                    return JsonConvert.DeserializeObject<ResGetBillingAddressModel>(strRes);
                }
            }
        }
        #endregion

        #region "Get BillingAddress Detail"
        /// <summary>
        /// Follows the GetBillingAddress path, but the full URL comes from
        /// Config.getWebAPIAddressIO.
        /// </summary>
        public ResGetAddressModeil GetBillingAddressDetail(ReqGetAddressModeil input)
        {

            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);

                    url = cfg.getWebAPIAddressIO();
                    string strRes = webAPI.WebApiBillingHelper(url, json);
                    return JsonConvert.DeserializeObject<ResGetAddressModeil>(strRes);
                }
            }
        }

        #endregion
    }
}
