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
    }
}
