/*
 * Decides whether SF rate pricing applies to a sender, found either by mobile number or by
 * consignment number. Both lookups return false while the SFRatePrice feature is off. Otherwise
 * they take the sender's tier from shipment data and look for a master-data member price entry
 * that matches the mobile number or the tier and is already in effect. A matching entry supplies
 * the usedSfRate flag; with no match the price portal decides instead.
 */
using System;
using System.Globalization;
using System.Linq;
using WinPos.Common;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Services.PricePortal;

namespace WinPos.Extensions
{
    public static class MemberExtension
    {
        /// <summary>
        /// A fixed culture keeps today's date string in the same format on any machine.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");

        public static bool SFPriceByMobileNo(this string mobileNo)
        {
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.SFRatePrice))
                return false;
            
            var usedSfRate = false;
            var shipment = new Shipment();
            var senderInfo = shipment.GetAddressHistory(mobileNo);
            var tier = senderInfo?.tier ?? string.Empty;
            // Today's date is built from a string with only day, month and year, so the time of
            // day never enters the effective-date comparison.
            var timeNow = DateUtil.GetDate(DateTime.Now.ToString("dd/MM/yyyy", _enUS), "en-US");

            // The tier comparison ignores case. FirstOrDefault returns the first matching entry in
            // master-data order, not the one with the latest effective date.
            var memberPriceMatchNow = Master.oMasterData.memberPrice
                .FirstOrDefault(x => ((x.mobileNo == mobileNo || x.mobileNo.ToUpper() == tier.ToUpper()) && timeNow >= Convert.ToDateTime(x.effectiveDate)));

            if (memberPriceMatchNow != null)
            {
                usedSfRate = memberPriceMatchNow.usedSfRate;
            }
            else
            {
                usedSfRate = PricePortalService.SFPrice(mobileNo);
            }
            return usedSfRate;
        }

        public static bool SFPriceByConsignmentNo(this string consignmentNo)
        {
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.SFRatePrice))
                return false;

            var usedSfRate = false;
            var shipment = new Shipment();
            var search = shipment.GetDataByConsignment(consignmentNo, Master.oUser.UserID);
            var tier = search?.tier ?? string.Empty;
            // If no consignment is found, both the mobile number and the tier fall back to empty
            // strings before the lookup.
            var mobileNo = search?.consignmentDetail?.senderMobile1 ?? string.Empty;
            var timeNow = DateUtil.GetDate(DateTime.Now.ToString("dd/MM/yyyy", _enUS), "en-US");

            var memberPriceMatchNow = Master.oMasterData.memberPrice
                .FirstOrDefault(x => ((x.mobileNo == mobileNo || x.mobileNo.ToUpper() == tier.ToUpper()) && timeNow >= Convert.ToDateTime(x.effectiveDate)));

            if (memberPriceMatchNow != null)
            {
                usedSfRate = memberPriceMatchNow.usedSfRate;
            }
            else
            {
                usedSfRate = PricePortalService.SFPrice(mobileNo);
            }
            return usedSfRate;
        }

        /// <summary>
        /// The sender's member tier from the address history, or empty.
        /// </summary>
        public static string GetTier(this string mobileNo)
        {
            return new Shipment().GetAddressHistory(mobileNo)?.tier ?? string.Empty;
        }
    }
}
