using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class CODExtension
    {
        /// <summary>
        /// The COD fee: the member's percent (Master.surcharge) of the amount, at least
        /// Master.minimunsurcharge; vat gets the COD VAS's VAT on top of it.
        /// </summary>
        public static double CODSurcharge(this double codAmount, ref double vat)
        {
            return CODSurchargeByPVS(Math.Max(Math.Round(codAmount * Master.surcharge / 100, 2, MidpointRounding.AwayFromZero), Master.minimunsurcharge), ref vat);
        }

        /// <summary>
        /// The COD fee PVS gave; vat gets the COD VAS's VAT on top of it.
        /// </summary>
        public static double CODSurchargeByPVS(double fee, ref double vat)
        {
            int percent = Master.oMasterData.vas?.FirstOrDefault(x => x.vasId == Master.VASCOD)?.vat ?? 0;
            vat = Math.Round(fee * percent / 100, 2, MidpointRounding.AwayFromZero);
            return fee;
        }

        /// <summary>
        /// The COD accounts the CMS account search finds for a number (the digits of an account id
        /// or a mobile number), one row per account as the service sends it (MemberNo,
        /// BankAccountNo, CustomerGroup ...).
        /// </summary>
        public static DataTable GetNewCODAccount(string number, string codAccountId)
        {
            using (Config config = new Config())
            using (WebAPIUtil api = new WebAPIUtil())
            {
                string json = JsonConvert.SerializeObject(new { keyword = number, memberNo = codAccountId });
                return JsonConvert.DeserializeObject<DataTable>(api.WebApiHelper(config.getWebAPICodAccountAddress(), json, config.getAppIDCMS(), config.getAppKeyCMS()));
            }
        }

        /// <summary>
        /// The sender's COD account of that id, as the account search finds it, or null.
        /// </summary>
        public static MemberModel GetCOD(this string mobileNo, string codAccountId)
        {
            var accounts = JsonConvert.DeserializeObject<System.Collections.Generic.List<MemberModel>>(JsonConvert.SerializeObject(GetNewCODAccount(mobileNo, codAccountId)));
            return accounts?.FirstOrDefault(x => x.MemberNo == codAccountId || x.AccountCode == codAccountId);
        }

        public static bool VerifyCODAccount(this string mobileNo, string codAccountId)
        {
            return mobileNo.GetCOD(codAccountId) != null;
        }
    }
}
