using System;
using System.Configuration;
using Newtonsoft.Json;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.Feature;

namespace WinPos.Services.Payment
{
    public static class CourierSaleService
    {
        /// <summary>
        /// Credits a receipt or drop receipt to the courier sale of its parcels, with the courier
        /// sale feature on; the back end is not waited for.
        /// </summary>
        public static void SaveCourierSale(string refNo, string refType)
        {
            if (string.IsNullOrWhiteSpace(refNo) || !FeatureNames.CourierSale.FeatureActive())
                return;
            using (var webAPI = new WebAPIUtil())
            using (var config = new Config())
            {
                webAPI.WebApiHelperNoWaiting(ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/CourierSale/SaveCourierSale",
                    JsonConvert.SerializeObject(new { branchId = Master.oProfile.branchId, refNo, refType, userId = Master.oUser.UserID }),
                    config.getAppIDServerless(), config.getAppKeyServerless());
            }
        }
    }
}
