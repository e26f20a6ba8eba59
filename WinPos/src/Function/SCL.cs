/*
 * Two calls for scan capacity and self-collection. UpdateTransactionCapacity posts a
 * scanned-parcel model as JSON to the CMS API's /v1/scanqrcode route with CMS credentials.
 * CheckPendingScanSCL asks a separate address from Config whether the current branch has pending
 * scans. Both deserialize the returned string into their response model, and they are linked
 * through the instance's json field.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using Newtonsoft.Json;

namespace WinPos.Function
{
    public class SCL : IDisposable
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
        /// <summary>
        /// This Dispose is public, so it can be called directly; it frees nothing and only sets the
        /// flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private Hashtable ht;
        CultureInfo enGB = new CultureInfo("en-US");
        private string spName = string.Empty;
        private string json = string.Empty;
        private string url = string.Empty;
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        #region ProxyPosServerless

        /// <summary>
        /// บันทึกข้อมูล UpdateTransactionCapacityModel
        /// </summary>
        /// <param name="input">ข้อมูลพัสดุที่สแกนเข้าระบบ</param>
        /// <returns></returns>
        public Models.ResUpdateTransactionCapacityModel UpdateTransactionCapacity(Models.ReqUpdateTransactionCapacityModel input)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;

                    json = JsonConvert.SerializeObject(input);
                    // Both the address and the credentials come from the CMS getters on Config,
                    // not from the serverless ones.
                    url = config.getCMSWebAPIAddress() + "/v1/scanqrcode";
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDCMS(), appKey: config.getAppKeyCMS());

                    return (Models.ResUpdateTransactionCapacityModel)JsonConvert.DeserializeObject(result, typeof(Models.ResUpdateTransactionCapacityModel));
                }
            }
        }

        /// <summary>
        /// ตรวจสอบว่ามี pedding scan รอบส่ง
        /// </summary>
        /// <returns></returns>
        public Models.ResCheckPendingScanSCLModel CheckPendingScanSCL()
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    var ht = new Hashtable();

                    // The branch ID from the static session profile is appended as the last path
                    // segment; for example, branch 1001 gives
                    // .../v5/SelfCollection/IsPendingScan/1001.
                    string url = config.getWebAPIGetTokenSCL() + "/v5/SelfCollection/IsPendingScan/" + Models.Master.oProfile.branchId;
                    // The body sent is the json field, which is empty on a new instance and
                    // otherwise holds the last request serialized by UpdateTransactionCapacity on
                    // this object; the local url shadows the field.
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppID(), appKey: config.getAppKey());
                    
                    return (Models.ResCheckPendingScanSCLModel)JsonConvert.DeserializeObject(result, typeof(Models.ResCheckPendingScanSCLModel));
                }
            }
        }


        #endregion
    }
}
