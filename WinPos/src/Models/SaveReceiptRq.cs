 
/*
 * Asks to save one sale receipt with its consignment, branch, money totals, cashier and computer,
 * payment type, customer and tax details, promotion and discount profile, loyalty data and cut-off
 * timing. Amounts are double, and only custIsPersonal and custIsIdentitycard are nullable, so
 * those two stay null when unset while fullTax and custIsHq default to false. The loyalty fields
 * carry the MemberLoyaltyModel values (redeem and earning ids, customer id, paid, total and redeem
 * amounts) and the LoyaltyTrxCreate response code and description under a loyalty prefix.
 */
namespace WinPos.Models 
{ 
    public class SaveReceiptRq 
    { 
        public string consignmentNo { set; get; } 
        public string branchId { set; get; } 
        public double totalAmount { set; get; } 
        public double totalReceived { set; get; } 
        public double totalDiscount { set; get; } 
        public double totalVat { set; get; } 
        public bool fullTax { set; get; } 
        public string userId { set; get; } 
        public string userName { set; get; } 
        public string computerName { set; get; } 
        public string receivedType { set; get; } 
        public string promotionCode { set; get; } 
        public string custTelephone { set; get; } 
        public string custName { set; get; } 
        public string custAddress { set; get; } 
        /// <summary>
        /// Sent beside custPostalCode, and nothing here checks that the two agree.
        /// </summary>
        public string custPostalCodeId { set; get; } 
        public string custPostalCode { set; get; } 
        public string custDistrict { set; get; } 
        public string custAmphur { set; get; } 
        public string custProvince { set; get; } 
        public string custTaxId { set; get; } 
        public bool custIsHq { set; get; } 
        public string custBranchName { set; get; } 
        public string custEmail { set; get; } 
        public bool? custIsPersonal { set; get; } 
        public bool? custIsIdentitycard { set; get; } 
        public string transactionId { set; get; } 
        public string discountProfile { set; get; } 
        public bool isLoyalty { set; get; } 
        public int loyaltyCurrentPoint { set; get; } 
        public int loyaltyUsePoint { set; get; } 
        public int loyaltyRewardPoint { set; get; } 
        /// <summary>
        /// Held as an int, while loyaltyCurrentKEDollar is a double, so a fractional use amount
        /// cannot be carried here.
        /// </summary>
        public int loyaltyUseKEDollar { set; get; } 
        public string loyaltyNumber { set; get; } 
        public string loyaltyTel { set; get; } 
        public string loyaltyName { set; get; } 
        public string loyaltyTier { set; get; } 
        public string loyaltyDiscountCode { set; get; } 
        public int loyaltyTransactionId { set; get; } 
        public double loyaltyCurrentKEDollar { set; get; } 
        public string loyaltyCustomerId { set; get; } 
        public double loyaltyPaidAmount { set; get; } 
        public double loyaltyTotalAmount { set; get; } 
        public double loyaltyTotalAmountVat { set; get; } 
        public int loyaltyRedeemId { set; get; } 
        public int loyaltyEarningId { set; get; } 
        public double loyaltyRedeemAmount { set; get; } 
        public string loyaltyResponseCode { set; get; } 
        public string loyaltyResponseDescription { set; get; } 
        /// <summary>
        /// Held as a string whose format is set by whoever fills it, while onTime below is a plain
        /// bool that defaults to false.
        /// </summary>
        public string cutOffTime { set; get; } 
        public bool onTime { set; get; } 
    } 
} 
