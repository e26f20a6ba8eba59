using System.Linq;
using WinPos.Function;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class CustomerLoyaltyExtension
    {
        /// <summary>
        /// The insurance coverage of the mobile number's loyalty membership (its latest record),
        /// 0 when it has none.
        /// </summary>
        public static double GetLoyaltyInsuranceCoverage(this string mobile)
        {
            using (Loyalty loyalty = new Loyalty())
            {
                return loyalty.GetCustomerLoyalty(new ReqSearchCustomerLoyaltyModel { Phone = mobile })?.CustomerDetailList?.LastOrDefault()?.InsuranceCoverage ?? 0;
            }
        }
    }
}
