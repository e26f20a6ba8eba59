/*
 * Groups master-data calls against the serverless API at the ApiUrl setting, all authenticated
 * with the serverless app ID and key from Config. Lookups go through WebAPIUtil.GetWebAPI with a
 * node and operation pair and a Hashtable of query values, and the price resync goes through
 * DeleteWebAPI. Saves go through WebApiHelper with a JSON body, and the response string is
 * deserialized into the result model. Every call builds its own WebAPIUtil and Config and disposes
 * both on return, and no exceptions are caught here. GetBlacklisted and ResyncIndividualPrice also
 * read the branch from the static Models.Master profile.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using WinPos.Common;

namespace WinPos.Function
{
    public class MasterData : IDisposable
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
        /// Because this is an explicit implementation, callers need an IDisposable reference or a
        /// using block to dispose the object.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private string json = string.Empty;
        private string url = string.Empty;

        #region PosRemote

        public Models.ResGetBlacklistedModel GetBlacklisted(string idCard)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    Hashtable ht = new Hashtable();
                    // The ID card number is the single named query value, sent together with the
                    // branch from the session profile.
                    ht.Add("idCard", idCard);
                    return webApiConnection.GetWebAPI<Models.ResGetBlacklistedModel>(url: ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        node: "MasterData", operation: "GetBlacklisted", appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless(), branchId: Models.Master.oProfile.branchId, ht, isAccessToken: false, isRemoteParams: false);
                }
            }
        }

        /// <summary>
        /// ฟังก์ชั่นสั่ง sync ราคาสางพัสดุสิ่งของใหม่อีกครั้ง 
        /// </summary>
        /// <returns></returns>
        public Models.Status ResyncIndividualPrice()
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // Issued as a DELETE on MasterData/ResyncIndividualPrice with a null parameter
                    // table, so its only inputs are the branch and the app credentials.
                    return webApiConnection.DeleteWebAPI<Models.Status>(url: ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        node: "MasterData", operation: "ResyncIndividualPrice", appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless(), branchId: Models.Master.oProfile.branchId,null);
                }

            }
        }

        public Models.ResUpdateProfileWinSCLModel UpdateProfileWinSCL(string branchId)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // The branch comes from the argument, not from the session profile, so a
                    // caller can name any branch ID here.
                    Models.ReqUpdateProfileWinSCLModel input = new Models.ReqUpdateProfileWinSCLModel();
                    input.branchId = branchId;

                    //URL
                    string url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/MasterData/UpdateProfileWinSCL";

                    //reqData
                    string json = JsonConvert.SerializeObject(input);

                    //Action Call API
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());
                    // The string is deserialized by runtime type and cast; a JSON body of null
                    // gives a null result.
                    var Response = (Models.ResUpdateProfileWinSCLModel)JsonConvert.DeserializeObject(result, typeof(Models.ResUpdateProfileWinSCLModel));

                    return Response;
                }
            }
        }


        /// <summary>
        /// บันทึกประวัติ Sender
        /// </summary>
        /// <param name="reqSaveSenderHistoryModel"></param>
        /// <returns></returns>
        public Models.ResSaveSenderHistoryModel SaveSenderHistory(Models.ReqSaveSenderHistoryModel reqSaveSenderHistoryModel)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // Locals are used here instead of the json and url fields, so this call leaves
                    // the instance state untouched.
                    string reqData = JsonConvert.SerializeObject(reqSaveSenderHistoryModel);
                    string api_url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/MasterData/SaveSenderHistory";
                    var result = webApiConnection.WebApiHelper(url: api_url, json: reqData, appId: config.getAppIDServerless(), appKey: config.getAppKeyServerless());
                    var objData = (Models.ResSaveSenderHistoryModel)JsonConvert.DeserializeObject(result, typeof(Models.ResSaveSenderHistoryModel));
                    return objData;
                }
            }
        }

        #endregion
    }
}
