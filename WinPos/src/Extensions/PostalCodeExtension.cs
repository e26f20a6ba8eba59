using System.Linq;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class PostalCodeExtension
    {
        /// <summary>
        /// The master data row of a postal code id, or null.
        /// </summary>
        public static MasterPostalCode GetPostalCodeInfo(this string postalCodeId)
        {
            return Master.oMasterData.PostalCode?.FirstOrDefault(x => x.postalCodeId == postalCodeId);
        }

        public static string GetPostalCode(this string postalCodeId)
        {
            return postalCodeId.GetPostalCodeInfo()?.postalCode;
        }

        /// <summary>
        /// The id of a postal code in a district (tambon), or null when the master data has none.
        /// </summary>
        public static string GetPostalCodeID(this string postalCode, string district)
        {
            return Master.oMasterData.PostalCode?.FirstOrDefault(x => x.postalCode == postalCode && x.district == district)?.postalCodeId;
        }

        /// <summary>
        /// 0 a known postal code id, 1 one the master data lacks, 2 one whose postal code is full today.
        /// </summary>
        public static int VerifyPostalCodeID(this string postalCodeId)
        {
            var info = postalCodeId.GetPostalCodeInfo();
            if (info == null) return 1;
            return Master.oMasterData.masterPostalCodeCapacities?.Any(x => x.postalCode == info.postalCode && x.isFull) ?? false ? 2 : 0;
        }

        /// <summary>
        /// The zone id that member prices and rate surcharges are keyed by for a postal code's price
        /// zone: the master data gives the zone id itself as the price zone (e.g. "1"), whatever
        /// the service.
        /// </summary>
        public static string GetZoneType(this string priceZone, string serviceCode = null)
        {
            return priceZone;
        }
    }
}
