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
