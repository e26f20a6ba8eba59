 
/*
 * Gathers a loyalty member's number, name, tier and phone with the amounts, points and ids of a
 * redeem and earn flow, and nests a LoyaltyTrxCreate result. Money is double and points and ids
 * are int, so unset values read as zero, not null, while loyaltyTrxCreate stays null until
 * assigned.
 */
namespace WinPos.Models 
{ 
    public class MemberLoyaltyModel 
    { 
        public string loyaltyNumber { set; get; } 
        public string firstName { set; get; } 
        public string lastName { set; get; } 
        public string tier { set; get; } 
        public string phone { set; get; } 
        public double redeemAmount { set; get; } 
        public string customerId { set; get; } 
        /// <summary>
        /// Reads as zero when unset, because int cannot be null.
        /// </summary>
        public int redeemId { set; get; } 
        public double totalAmount { set; get; } 
        public double totalAmountVat { set; get; } 
        public double paidAmount { set; get; } 
        public int earnPoint { set; get; } 
        public double requireAmount { set; get; } 
        public string redeemCode { set; get; } 
        public string activeStatus { set; get; } 
        public double insuranceCoverage { set; get; } 
        public string insurancePromo { set; get; } 
        public double jalratroCash { set; get; } 
        public int jalratroPoint { set; get; } 
        public int earningID { set; get; } 
        public LoyaltyTrxCreate loyaltyTrxCreate { set; get; } 
    } 
} 
