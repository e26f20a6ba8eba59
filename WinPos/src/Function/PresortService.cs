/*
 * Fetches a batch's pick-up manifest from the web API. The caller's parameter table is passed
 * through unchanged, together with the configured API url, the serverless app id and key, and the
 * logged-in profile's branch.
 */
using System.Collections;
using System.Configuration;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Services
{
    public class PresortService
    {
        /// <summary>
        /// The pick-up manifest of a batch: GET CutOff/GetPrintPickUpManifest/{branch} with
        /// batchNo, requestId and destZoneCode.
        /// </summary>
        public GetDataReportManifest GetPrintPickUpManifest(Hashtable parameters)
        {
            using (WebAPIUtil webAPI = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // When the ApiUrl app setting is missing, ToString throws before any request
                    // is sent.
                    return webAPI.GetWebAPI<GetDataReportManifest>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "CutOff", "GetPrintPickUpManifest",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId, parameters);
                }
            }
        }
    }
}
