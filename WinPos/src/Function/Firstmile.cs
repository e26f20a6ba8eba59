/*
 * Calls the member service whose base address is the FirstmileMembers app setting. The tier lookup
 * by mobile number goes through WebAPIUtil.GetWebAPI, and the register and reject requests are
 * posted as JSON through WebApiHelper. Register and reject catch every exception, log it through
 * log4net and return null, so callers must treat null as failure. The tier lookup lets its
 * exceptions propagate. Reject builds its payload from the static Models.Master profile and user,
 * which must be populated before it is called.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using System.Reflection;
using WinPos.Common;


namespace WinPos.Function
{
    public class Firstmile : IDisposable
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
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        private string json = string.Empty;
        private string url = string.Empty;
        /// <summary>
        /// There is one log4net logger for the type, named after Firstmile through reflection on
        /// the static initializer's declaring type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);     

        #region Jalratro Tier 
        /// <summary>
        /// CheckTier
        /// </summary>
        /// <param name="mobileNo">เบอร์โทร</param>
        /// <returns></returns>
        public Models.FirstMile.ResCheckTier CheckTier(string mobileNo)
        {
            using (WebAPIUtil webApiConnection = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // The parameter table is empty: the mobile number travels in the branchId
                    // argument instead of as a named parameter, and appId and appKey are sent
                    // empty with no access token.
                    Hashtable ht = new Hashtable();
                    return webApiConnection.GetWebAPI<Models.FirstMile.ResCheckTier>(url: ConfigurationManager.AppSettings["FirstmileMembers"].ToString(),
                        node: "members", operation: "check-tier", appId: "", appKey: "", branchId: mobileNo, ht, isAccessToken: false,isRemoteParams:false);
                }
            }
        }
        #endregion

        public Models.FirstMile.ResRegisMember MemberServiceRegis(Models.FirstMile.ReqRegisMember inputRegis) 
        {
            // Any failure here, from a missing setting to a network or JSON error, falls into the
            // catch below and becomes a null result.
            try 
            {
                using (WebAPIUtil webApiConnection = new WebAPIUtil()) 
                {
                    using (Config config = new Config()) 
                    {
                        // JSON
                        string json = JsonConvert.SerializeObject(inputRegis);
                        // The route is appended directly to the FirstmileMembers base address, so
                        // that setting must not end with a slash, or the URL gets a double one.
                        string url = ConfigurationManager.AppSettings["FirstmileMembers"].ToString() + "/members/register";
                        string webServiceAPI = webApiConnection.WebApiHelper(url: url, json: json, appKey:string.Empty);
                        Models.FirstMile.ResRegisMember objData = JsonConvert.DeserializeObject<Models.FirstMile.ResRegisMember>(webServiceAPI);
                        return objData;
                    }
                }
            }
            catch (Exception ex) 
            {
                log.Error("MemberServiceRegis Error : " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Same shape as registration, except that the request is built here from only the mobile
        /// number plus the current branch and user.
        /// </summary>
        public Models.FirstMile.ResMemberServiceReject MemberServiceReject(string mobileNo)
        {
            try
            {
                using (WebAPIUtil webApiConnection = new WebAPIUtil())
                {
                    using (Config config = new Config())
                    {
                        // branchID and userID come from static session state; if Master.oProfile
                        // or Master.oUser is null this throws, and the catch turns it into a null
                        // result.
                        Models.FirstMile.ReqMemberServiceReject inputData = new Models.FirstMile.ReqMemberServiceReject()
                        {
                            mobileNo = mobileNo,
                            branchID =  Models.Master.oProfile.branchId,
                            userID =  Models.Master.oUser.UserID,
                        };

                        // JSON
                        string json = JsonConvert.SerializeObject(inputData);
                        string url = ConfigurationManager.AppSettings["FirstmileMembers"].ToString() + "/members/reject";
                        string webServiceAPI = webApiConnection.WebApiHelper(url: url, json: json, appKey: string.Empty);
                        Models.FirstMile.ResMemberServiceReject objData = JsonConvert.DeserializeObject<Models.FirstMile.ResMemberServiceReject>(webServiceAPI);
                        return objData;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("MemberServiceRegis Error : " + ex.ToString());
                return null;
            }
        }
    }
}
