/*
 * Plain data classes with public get/set properties and no logic, shaped to carry service
 * responses: a tier-check result holding an array of customer records, each customer holding an
 * array of point-expiry entries, plus a separate registration result of a code and description.
 * Nothing here fills or validates them, so reference-typed members stay null until assigned and
 * value types default to false or zero.
 */
namespace WinPos.Models.FirstMile
{
    public class ResCheckTier
    {
        /// <summary>
        /// The two flags are independent booleans; no code here ties either of them to resultCode.
        /// </summary>
        public bool isAccepted { get; set; }
        public bool isRejectToday { get; set; }
        public string resultCode { get; set; }
        public string resultDescription { get; set; }
        /// <summary>
        /// May be null or empty, so callers must check it before indexing the first customer.
        /// </summary>
        public Customerdetaillist[] customerDetailList { get; set; }
    }

    public class Customerdetaillist
    {
        public string activeStatus { get; set; }
        public string agreement1 { get; set; }
        /// <summary>
        /// Money-like amounts use decimal to avoid rounding, while point counts use int.
        /// </summary>
        public decimal averageTransactionsAmount { get; set; }
        public string canExchangeCash { get; set; }
        public decimal currentQuaterJalratroPoints { get; set; }
        public int customerId { get; set; }
        /// <summary>
        /// Members typed object or object[] have no fixed shape, so readers must cast or inspect
        /// them.
        /// </summary>
        public object[] diamondEarned { get; set; }
        public string email { get; set; }
        public decimal expiredJalratroCash { get; set; }
        public int expiredJalratroPoint { get; set; }
        public object[] expiringJalratroCashDetailList { get; set; }
        public Expiringkerrypointdetaillist[] expiringJalratroPointDetailList { get; set; }
        public string firstName { get; set; }
        public decimal insuranceCoverage { get; set; }
        public string insurancePromo { get; set; }
        public string isSetPinCode { get; set; }
        public decimal jalratroCash { get; set; }
        public object jalratroCashPromoCode { get; set; }
        public decimal jalratroCashPromoRate { get; set; }
        public decimal jalratroCashRate { get; set; }
        public int jalratroPoint { get; set; }
        public string lastName { get; set; }
        public int lastQuaterJalratroPoints { get; set; }
        public int limitTransferPointPerMonth { get; set; }
        public string loyaltyNumber { get; set; }
        public string manualTier { get; set; }
        public string nextTier { get; set; }
        public decimal nextTierConditionValue { get; set; }
        public string nextTierName { get; set; }
        /// <summary>
        /// Dates are held as raw strings with no parsing or format check.
        /// </summary>
        public string nextTierStartDate { get; set; }
        /// <summary>
        /// An array, so a customer may carry several phone numbers or none.
        /// </summary>
        public string[] phone { get; set; }
        public object pincode { get; set; }
        public int requiredJalratroPointsToCurrentLevel { get; set; }
        public int requiredJalratroPointsToNextLevel { get; set; }
        public object[] subAccountList { get; set; }
        public string tier { get; set; }
        public decimal tierConditionValue { get; set; }
        public string tierEndDate { get; set; }
        public string tierLevelDescriptionEN { get; set; }
        public string tierLevelDescriptionTH { get; set; }
        public string tierName { get; set; }
        public string token { get; set; }
        public int transactionsCount { get; set; }
        public decimal usedJalratroCash { get; set; }
        public int usedJalratroPoint { get; set; }
    }

    /// <summary>
    /// Each entry pairs an unparsed date string with the point count tied to it.
    /// </summary>
    public class Expiringkerrypointdetaillist
    {
        public string expiringDate { get; set; }
        public int expiringJalratroPoint { get; set; }
    }

    /// <summary>
    /// Holds only a code and description, with no success flag.
    /// </summary>
    public class ResRegisMember
    {
        public string code { get; set; }
        public string description { get; set; }
    }

}
