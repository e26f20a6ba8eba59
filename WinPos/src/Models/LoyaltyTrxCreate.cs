 
/*
 * Holds the result of creating a loyalty transaction: earned points, paid, redeemed and total
 * amounts, a transaction id, and createSuccess with a response code and description.
 */
namespace WinPos.Models 
{ 
    public class LoyaltyTrxCreate 
    { 
        public int jalratroPointEarning { get; set; } 
        public double paidAmount { get; set; } 
        public double redeemAmount { get; set; } 
        public double redeemedJalratroCash { get; set; } 
        public double totalAmount { get; set; } 
        public string transactionID { get; set; } 
        /// <summary>
        /// A plain bool, so a result that was never filled reads as not successful.
        /// </summary>
        public bool createSuccess { get; set; } 
        public string responseCode { get; set; } 
        public string responseDescription { get; set; } 
    } 
} 
