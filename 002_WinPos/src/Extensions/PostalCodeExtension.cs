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
    }
}
