 
/*
 * Holds one direct debit record: account, customer, mobile, amount, report date as a string, two
 * references, a token, refNo, and a paymentStatus flag with its description.
 */
namespace WinPos.Models 
{ 
    public class DirectDebit 
    { 
        public string bankAccount { set; get; } 
        public string customerName { set; get; } 
        public string mobileNo { set; get; } 
        /// <summary>
        /// Held as a double, while ReceiptHeadModel keeps its totals as decimal.
        /// </summary>
        public double totalAmount { set; get; } 
        public string reportDate { set; get; } 
        public string reference1 { set; get; } 
        public string reference2 { set; get; } 
        public string token { set; get; } 
        public string refNo { set; get; } 
        public bool paymentStatus { set; get; } 
        public string desc { set; get; } 
    } 
} 
