using System.Linq;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class PhoneNoExtension
    {
        /// <summary>
        /// "+66812345678" or "66812345678" gives "0812345678"; other numbers come back as they are.
        /// </summary>
        public static string RemoveCountryCode(this string mobileNo)
        {
            string number = mobileNo?.TrimStart('+');
            return number != null && number.StartsWith("66") && number.Length == 11 ? "0" + number.Substring(2) : mobileNo;
        }

        /// <summary>
        /// An individual customer is one with an individual (member) price for this mobile number.
        /// </summary>
        public static bool CheckIndividual(this string mobileNo)
        {
            return Master.oMasterData.memberPrice?.Any(x => x.mobileNo == mobileNo) ?? false;
        }

        public static string GetIndividualMemberId(this string mobileNo)
        {
            return Master.oMasterData.memberPrice?.FirstOrDefault(x => x.mobileNo == mobileNo)?.memberId;
        }

        /// <summary>
        /// A mobile number of the digits its prefix in the master data calls for.
        /// </summary>
        public static bool CheckValid(this string mobileNo)
        {
            return !string.IsNullOrWhiteSpace(mobileNo) && mobileNo.All(char.IsDigit)
                && (Master.oMasterData.phonePrefix?.Any(x => mobileNo.StartsWith(x.prefix) && mobileNo.Length == x.digit) ?? false);
        }

        public static string GetIndividualServiceCode(this string mobileNo)
        {
            return Master.oMasterData.memberPrice?.FirstOrDefault(x => x.mobileNo == mobileNo)?.serviceCode;
        }
    }
}
