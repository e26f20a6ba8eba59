/*
 * Reads and updates a branch's feature settings on the serverless API named by the ApiUrl app
 * setting, signing each call with the serverless app id and key from Config. Reading goes through
 * WebAPIUtil.GetWebAPI to the Feature controller, with featureType as a query value. Updating
 * posts the request as JSON to Feature/UpdateFeatureSettings and checks the status code in the
 * reply. Both methods log any exception and return a failure value instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Configuration;
using System.Reflection;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models.Feature;

namespace WinPos.Services
{
    /// <summary>
    /// Feature flags of a branch per app (FeatureType), from the serverless Feature API.
    /// </summary>
    public class FeatureService
    {
        private readonly Config _config = new Config();
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null when the call fails.
        /// </summary>
        public ResGetFeatureSetting GetFeatureSettings(string branchId, string featureType)
        {
            try
            {
                using (WebAPIUtil api = new WebAPIUtil())
                {
                    return api.GetWebAPI<ResGetFeatureSetting>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Feature", "GetFeatureSettings", _config.getAppIDServerless(), _config.getAppKeyServerless(), branchId, new Hashtable { { "featureType", featureType } });
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// True when the service answers status 200.
        /// </summary>
        public bool UpdateFeatureSettings(UpdateFeatureSetting request)
        {
            try
            {
                using (WebAPIUtil api = new WebAPIUtil())
                {
                    string res = api.WebApiHelper(ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Feature/UpdateFeatureSettings", JsonConvert.SerializeObject(request), _config.getAppIDServerless(), _config.getAppKeyServerless());
                    // statusCode is compared as text, so {"status":{"statusCode":"200"}} gives
                    // true. A missing status gives null and so false, and a reply that is not JSON
                    // throws and lands in the catch.
                    return (string)JObject.Parse(res)["status"]?["statusCode"] == "200";
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + ex.Message);
                return false;
            }
        }
    }
}
