/*
 * Wraps two COD-related POST calls to the serverless sales API. Each call creates its own
 * WebAPIUtil and Config, serializes the request model with Newtonsoft.Json, and appends a Sale
 * route to the ApiUrl app setting. It then posts the JSON with the serverless app ID and key and
 * deserializes the returned string into the matching response model. The json and url fields are
 * instance state that each call overwrites before use, and Dispose holds no resources.
 */
using System;
using System.Configuration;

namespace WinPos.Function
{
    public class COD : IDisposable
    {
        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Standard dispose pattern: the flag makes repeat calls no-ops, and neither branch
        /// releases any managed or unmanaged resource.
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
        /// <summary>
        /// This is an explicit interface implementation, so Dispose is reachable only through an
        /// IDisposable reference or a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private string json = string.Empty;
        private string url = string.Empty;
        private string spName = string.Empty;

        #region PosRemote

        /// <summary>
        /// เปลี่ยนชื่อผู้รับ COD
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Models.ResSaveCodChangeAccount SaveCodChangeAccount(Models.ReqSaveCodChangeAccount input)
        {
            using (Common.WebAPIUtil webApiConnection = new Common.WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    // ApiUrl must exist in app settings; a missing key yields null, and ToString
                    // then throws NullReferenceException before any request is sent.
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Sale/CodChangeAccount";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());

                    return (Models.ResSaveCodChangeAccount)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(Models.ResSaveCodChangeAccount));
                }
            }
        }

        public Models.ResCodChangePaymentModel CodChangePayment(Models.ReqCodChangePaymentModel input)
        {
            using (Common.WebAPIUtil webApiConnection = new Common.WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Sale/CodChangePayment";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());

                    // The string is deserialized by runtime type and cast; a JSON body of another
                    // shape leaves unmatched properties at their defaults instead of failing.
                    return (Models.ResCodChangePaymentModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(Models.ResCodChangePaymentModel));
                }
            }
        }

        #endregion
    }
}
