/*
 * Sends a batch of SOP status entries to the POSWebAPI status-sync route. The entries are wrapped
 * in an anonymous object that also records the current user and branch from the static
 * Models.Master session. The reply string is deserialized into ResultModels. The class is
 * internal, and its Dispose only sets a flag.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using WinPos.Common;
using WinPos.Models;
using WinPos.Models.SOP;

namespace WinPos.Function
{
    class SOP : IDisposable
    {
        /// <summary>
        /// Send SOP statuses to the status sync service.
        /// </summary>
        /// <param name="syncStatusRequests">Status entries to sync.</param>
        /// <returns></returns>
        public ResultModels SendSopStatusToTelsavia(List<SyncStatusRequest> syncStatusRequests)
        {
            using (var webApiConnection = new WebAPIUtil())
            {
                using (var config = new Config())
                {
                    json = string.Empty;

                    // The anonymous type sets the JSON property names statuses, createBy,
                    // createByName and originatingBranchId. createByName embeds the branch, so
                    // branch 1001 gives "From POS-Serverless at 1001".
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(new
                    {
                        statuses                  = syncStatusRequests,
                        createBy                  = Models.Master.oUser.UserID,
                        createByName              = "From POS-Serverless at " + Models.Master.oProfile.branchId,
                        originatingBranchId       = Models.Master.oProfile.branchId,
                    });

                    url = ConfigurationManager.AppSettings["POSWebAPI"].ToString() + "/pos/v2/sync-status-to-telsavia";
                    // Uses the POS web API app ID and key from Config, not the serverless
                    // credentials.
                    var result = webApiConnection.WebApiHelper(url: url, json: json, appId: config.getAppID(), appKey: config.getAppKey());

                    return (ResultModels)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResultModels));
                }
            }
        }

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
        private string json = string.Empty;
        private string url = string.Empty;
    }
}
