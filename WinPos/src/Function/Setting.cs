/*
 * Posts weight-scale verification records and SMS notifications as JSON. SaveVerifyWeightScale
 * sends the record to the serverless ApiUrl with the serverless credentials.
 * SaveVerifyWeightScaleToPOSWeb sends the same request type to POSWebAPI with the POS app
 * credentials. SentSms posts to the POSWebAPI notification route and discards the response. Each
 * method overwrites the shared json and url fields before its request.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using WinPos.Common;
using WinPos.Models.Notification;

namespace WinPos.Function
{
    public class Setting : IDisposable
    {
        /// <summary>
        /// This field is static and shared by every instance; it is created once and is not
        /// disposed here, and only SentSms reads credentials from it.
        /// </summary>
        private static readonly Config _config = new Config();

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
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private string spName = string.Empty;
        private string json = string.Empty;
        private string url = string.Empty;

        #region PosRemote

        /// <summary>
        /// SaveVerifyWeightScale
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Models.ResSaveVerifyWeightScale SaveVerifyWeightScale(Models.ReqSaveVerifyWeightScale input)
        {

            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Settings/SaveVerifyWeightScale";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());

                    // A JSON body of null gives a null result; malformed JSON makes the
                    // deserializer throw, and the exception propagates to the caller.
                    return (Models.ResSaveVerifyWeightScale)JsonConvert.DeserializeObject(result, typeof(Models.ResSaveVerifyWeightScale));
                }
            }
        }

        /// <summary>
        /// SaveVerifyWeightScaleToPOSWeb
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Models.ResSaveVerifyWeightScaleToPOSWeb SaveVerifyWeightScaleToPOSWeb(Models.ReqSaveVerifyWeightScale input)
        {
            // Uses the same input model as SaveVerifyWeightScale, but a different host, route and
            // credential pair, and a separate response model.
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["POSWebAPI"].ToString() + "/pos/SaveVerifyWeightScale";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppID(), appKey: config.getAppKey());

                    return (Models.ResSaveVerifyWeightScaleToPOSWeb)JsonConvert.DeserializeObject(result, typeof(Models.ResSaveVerifyWeightScaleToPOSWeb));
                }
            }
        }

        public void SentSms(SmsRequest payload)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    //reqData
                    json = JsonConvert.SerializeObject(payload);
                    url = ConfigurationManager.AppSettings["POSWebAPI"].ToString() + "/notification/sms";

                    //Action Call API
                    webApiConnection.WebApiHelper(url: url, json: json, appId: _config.GetPosWebAPIAppId(), appKey: _config.GetPosWebAPIAppKey());
                }
            }
        }
        #endregion
    }
}
