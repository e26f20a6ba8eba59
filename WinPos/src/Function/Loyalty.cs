/*
 * Sends three kinds of request to the service at the KeLoyaltyApiUrl address and turns each JSON
 * reply into a typed result model. Every method serializes its request to JSON, appends a route to
 * that base address, passes URL and body to WebAPIUtil.WebApiHelper with no credential arguments,
 * and deserializes the returned string. The json and url fields are overwritten at the start of
 * each call. No method depends on another having run first.
 */
using log4net;
using Newtonsoft.Json;
using System;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Loyalty;

namespace WinPos.Function
{
    public class Loyalty : IDisposable
    {
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        bool disposedValue = false;
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        string json = string.Empty;
        string url = string.Empty;


        #region " IDisposable Support "
        /// <summary>
        /// Releases nothing. disposedValue becomes true whether or not disposing is true, so a
        /// repeated call changes nothing.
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
        /// Because this is an explicit interface implementation, callers reach Dispose only through
        /// an IDisposable reference or a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region GetCustomerLoyalty
        public ResSearchCustomerLoyaltyModel GetCustomerLoyalty(ReqSearchCustomerLoyaltyModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    url = string.Empty;
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    // AppSettings returns null for a missing key, so ToString would throw
                    // NullReferenceException before any request. A base address that ends in "/"
                    // gives a double slash here.
                    url = System.Configuration.ConfigurationManager.AppSettings["KeLoyaltyApiUrl"].ToString() + "/RALRIVEX_Customer_Details";
                    string strRes = webAPI.WebApiHelper(url, json);
                    return JsonConvert.DeserializeObject<ResSearchCustomerLoyaltyModel>(strRes);
                }
            }
        }
        #endregion

        #region VerifyCustomerQRScan
        public ResVerifyCustomerQRScanLoyaltyModel VerifyCustomerQRScan(ReqVerifyCustomerQRScanLoyaltyModel input)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    url = string.Empty;
                    json = string.Empty;
                    json = JsonConvert.SerializeObject(input);
                    url = System.Configuration.ConfigurationManager.AppSettings["KeLoyaltyApiUrl"].ToString() + "/RALRIVEX_Check_OneTime_Token";
                    string strRes = webAPI.WebApiHelper(url, json);
                    return JsonConvert.DeserializeObject<ResVerifyCustomerQRScanLoyaltyModel>(strRes);
                }
            }
        }
        #endregion

        #region CheckWarzone
        public ResWarzone CheckWarzone()
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config cfg = new Config())
                {
                    url = string.Empty;
                    json = string.Empty;
                    // The anonymous object yields JSON with one DmsId property. A null
                    // Master.oProfile throws here.
                    json = JsonConvert.SerializeObject(new { DmsId = Master.oProfile.dmsId });
                    url = System.Configuration.ConfigurationManager.AppSettings["KeLoyaltyApiUrl"].ToString() + "/CheckingWarzone";
                    string strRes = webAPI.WebApiHelper(url, json);
                    return JsonConvert.DeserializeObject<ResWarzone>(strRes);
                }
            }
        }
        #endregion
    }
}
