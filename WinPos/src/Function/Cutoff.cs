/*
 * Wraps two Cutoff web API calls for the POS client. One serializes a device cutoff request to
 * JSON and sends it by PUT. The other fetches a bag manifest by GET, with the bag number as a
 * query parameter. Both open a WebAPIUtil and a Config for the call only, read the base address
 * from the ApiUrl app setting and sign with the serverless app ID and key. Exceptions from either
 * call reach the caller.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using WinPos.Models;
using WinPos.Common;
using System.Configuration;
using System.IO.Ports;
using System.Collections;
using WinPos.Log;
using EDCLibrary.EDC;

namespace WinPos.Function
{
    public class Cutoff : IDisposable
    {
        private bool disposedValue = false;
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Scratch buffers that are overwritten at the start of each SaveCutoffDevice call, so they
        /// only hold the latest request.
        /// </summary>
        private string json = string.Empty;
        private string url = string.Empty;
        private Hashtable ht;

        #region "IDisposable Support"
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
            }

            disposedValue = true;
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Throws NullReferenceException if the ApiUrl setting is absent, because ToString is
        /// called on the lookup result. Otherwise it returns whatever the JSON response
        /// deserializes to.
        /// </summary>
        public ResSaveCutoffDeviceModel SaveCutoffDevice(ReqSaveCutoffDeviceModel input)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    json = string.Empty;
                    url = string.Empty;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                    url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/Cutoff/SaveCutoffDeviceV2";
                    string result = webutil.PutWebApiHelper(url, json, config.getAppIDServerless(), config.getAppKeyServerless());
                    var cliResult = (ResSaveCutoffDeviceModel)Newtonsoft.Json.JsonConvert.DeserializeObject(result, typeof(ResSaveCutoffDeviceModel));
                    return cliResult;
                }
            }
        }

        public ResGetBagManifestToExcelModel GetBagManifestToExcel(string bagNo)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    ht = new Hashtable();
                    ht.Add("bagNo", bagNo);
                    // The branch comes from the logged-in profile in Master, not from an argument.
                    // ht is replaced before each call, so no parameter from an earlier call
                    // carries over.
                    var result = webutil.GetWebAPI<ResGetBagManifestToExcelModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Cutoff", "GetBagManifestToExcel", 
                                                                                  config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId, ht);
                    return result;
                }
            }
        }
    }
}
