/*
 * Describes the result of a loyalty customer search: a result code and description, plus a list of
 * customer detail records holding tier, point, cash, contact and expiry data. Both classes are
 * plain property bags with no constructors, validation or computation, so nothing here checks
 * ResultCode or guards against a null CustomerDetailList.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResSearchCustomerLoyaltyModel
    {
        public string ResultCode { get; set; }

        public string ResultDescription { get; set; }

        /// <summary>
        /// Stays null until assigned, because no constructor creates the list.
        /// </summary>
        public List<ResCustomerDetailListModel> CustomerDetailList { get; set; }
    }

    public class ResCustomerDetailListModel
    {
        public string ActiveStatus { get; set; }

        public string Agreement1 { get; set; }

        /// <summary>
        /// ค่าเฉลี่ย PointRate/ยอดใช้จ่าย นำมาคำนวน JalratroPoint ต่อ 1 บาทสำหรับลูกค้าที่ลงทะเบียน
        /// </summary>
        public double AverageTransactionsAmount { get; set; }

        public string CanExchangeCash { get; set; }

        /// <summary>
        /// Point counts use long while cash amounts and rates use double, so point fields never
        /// hold fractions.
        /// </summary>
        public long CurrentQuaterJalratroPoints { get; set; }

        public long CustomerId { get; set; }

        public List<ResDiamondEarnedModel> DiamondEarned { get; set; }

        public string Email { get; set; }

        public double ExpiredJalratroCash { get; set; }

        public long ExpiredJalratroPoint { get; set; }

        public List<ResExpiringJalratroCashDetailListModel> ExpiringJalratroCashDetailList { get; set; }

        /// <summary>
        /// Unlike the other nested lists, this element type has no Res prefix and shares its name
        /// with the property.
        /// </summary>
        public List<ExpiringJalratroPointDetailList> ExpiringJalratroPointDetailList { get; set; }

        public string FirstName { get; set; }

        public double InsuranceCoverage { get; set; }

        public string InsurancePromo { get; set; }

        public string IsSetPinCode { get; set; }

        /// <summary>
        /// Balance เงินสด สำหรับ TOPUP
        /// </summary>
        public double JalratroCash { get; set; }

        public string JalratroCashPromoCode { get; set; }

        /// <summary>
        /// The promo rate is a string while JalratroCashRate is a double, so comparing them needs
        /// parsing first.
        /// </summary>
        public string JalratroCashPromoRate { get; set; }

        public double JalratroCashRate { get; set; }

        public long JalratroPoint { get; set; }

        public string LastName { get; set; }

        public long LastQuaterJalratroPoints { get; set; }

        public long LimitTransferPointPerMonth { get; set; }

        public string LoyaltyNumber { get; set; }

        public string ManualTier { get; set; }

        public string NextTier { get; set; }

        /// <summary>
        /// JalratroPointสะสม เพื่อเลื่อนเป็น NextTier
        /// </summary>
        public double NextTierConditionValue { get; set; }

        public string NextTierName { get; set; }

        /// <summary>
        /// Dates are kept as strings, so no parsing or format check happens in this model.
        /// </summary>
        public string NextTierStartDate { get; set; }

        /// <summary>
        /// Phone can hold several numbers, while Email is a single string.
        /// </summary>
        public List<string> Phone { get; set; }

        public string Pincode { get; set; }

        public long RequiredJalratroPointsToCurrentLevel { get; set; }

        public long RequiredJalratroPointsToNextLevel { get; set; }

        public string Tier { get; set; }

        /// <summary>
        /// JalratroPointสะสม เพื่อคงสถานะ Tier ปัจจุบัน
        /// </summary>
        public double TierConditionValue { get; set; }

        public string TierEndDate { get; set; }

        public string TierLevelDescriptionEN { get; set; }

        public string TierLevelDescriptionTH { get; set; }

        public string TierName { get; set; }

        public string Token { get; set; }

        public long TransactionsCount { get; set; }

        public double UsedJalratroCash { get; set; }

        public long UsedJalratroPoint { get; set; }
    }
}
