/*
 * Fetches cut-off data for the current branch from the web API named by the ApiUrl setting,
 * through the endpoints GetScanOut, GetBatchDetail, GetScanOutToBag and GetBagDetail. Each public
 * method opens its own WebAPIUtil and Config for that one call. It passes the fixed name 'CutOff',
 * its endpoint name, the serverless app ID and key and Master.oProfile.branchId to GetWebAPI, and
 * returns the typed result. No method depends on another having run first.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Function
{
    public class Scanout : IDisposable
    {
        private bool disposedValue = false;
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        Hashtable ht;
        /// <summary>
        /// Standard dispose pattern: the flag turns repeat calls into no-ops, and the disposing
        /// branch has nothing to release.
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
        /// Implemented explicitly, so Dispose can only be called through an IDisposable reference,
        /// such as a using block.
        /// </summary>
        void IDisposable.Dispose()
        {

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Null is passed for the query values, so the profile's branch ID is the only input that
        /// varies. A missing ApiUrl setting throws at ToString before any request is made.
        /// </summary>
        public GetDataScanOutReadyRs GetDataScanOutReady()
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    ht = new Hashtable();
                    return oWebAPI.GetWebAPI<GetDataScanOutReadyRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "CutOff", "GetScanOut", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, null, false);

                }
            }
        }
        /// <summary>
        /// Same call shape as GetDataScanOutReady, differing only in the endpoint name and the type
        /// GetWebAPI deserializes into.
        /// </summary>
        public DataGridBatchDetail GetBatchDetail()
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    ht = new Hashtable();
                    return oWebAPI.GetWebAPI<DataGridBatchDetail>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "CutOff", "GetBatchDetail", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, null, false);

                }
            }
        }
        /// <summary>
        /// Same shape again, against 'GetScanOutToBag' with ResGetScanOutToBagModel as the result
        /// type.
        /// </summary>
        public ResGetScanOutToBagModel GetDataScanOutBagReady()
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    ht = new Hashtable();
                    return oWebAPI.GetWebAPI<ResGetScanOutToBagModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "CutOff", "GetScanOutToBag", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, null, false);

                }
            }
        }

        /// <summary>
        /// Same shape, against 'GetBagDetail' with ResGetBagTotalModel as the result type.
        /// </summary>
        public ResGetBagTotalModel GetBagDetail()
        {
            using (WebAPIUtil oWebAPI = new WebAPIUtil())
            {
                using (Config oConfig = new Config())
                {
                    ht = new Hashtable();
                    return oWebAPI.GetWebAPI<ResGetBagTotalModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    "CutOff", "GetBagDetail", oConfig.getAppIDServerless(), oConfig.getAppKeyServerless(), Master.oProfile.branchId, null, false);

                }
            }
        }

    }
}
