/*
 * Defines the response types for saving a receipt. SaveReceiptRs returns a status, receipt and tax
 * invoice numbers, the received type and a decimal total. SaveReceiptDLY29Rs pairs a status with a
 * SaveReceiptDLYRs detail of profile, head, lines, tax invoice and loyalty detail.
 * ResSaveReceiptloyaltyDetailModel, the loyalty outcome, is also reused by CancelPrintReceipt.
 */
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class ResSaveReceiptloyaltyDetailModel 
    { 
        public string loyaltyNumber { set; get; } 
        public string tier { set; get; } 
        public string tel { set; get; } 
        public string name { set; get; } 
        /// <summary>
        /// Points are doubles here but ints in SaveReceiptRq, so mapping between the two converts
        /// the type.
        /// </summary>
        public double rewardPoint { set; get; } 
        public double currentPoint { set; get; } 
        public double useKEDollar { set; get; } 
        public double currentKEDollar { set; get; } 
        public bool sendtoLoyalty { set; get; } 
        public string eventCode { set; get; } 
        public string eventDescription { set; get; } 
        public double jalratroPointEarningExtra { set; get; } 
        /// <summary>
        /// Uses PascalCase unlike the rest of this class, so name-based mapping must match
        /// PaidAmount as written.
        /// </summary>
        public double PaidAmount { set; get; } 
    } 
 
    public class SaveReceiptDLY29Rs 
    { 
        public Status status { set; get; } 
        public SaveReceiptDLYRs detail { set; get; } 
    } 
 
    public class SaveReceiptDLYRs 
    { 
        public SaveReceiptProfile profile { set; get; } 
        public SaveReceiptHead receiptHead { set; get; } 
        public List<SaveReceiptDetail> receiptDetail { set; get; } 
        public TaxInvoice TaxInvoice { set; get; } 
        public List<TaxInvoiceDetail> taxInvoiceDetail { set; get; } 
        public ResSaveReceiptloyaltyDetailModel loyaltyDetail { set; get; } 
    } 
 
    public class SaveReceiptRs 
    { 
        public Status status { set; get; } 
        public string receiptNo { set; get; } 
        public string taxinvoiceNo { set; get; } 
        public string receivedType { set; get; } 
        /// <summary>
        /// A decimal here, while SaveReceiptRq sends totalAmount as a double.
        /// </summary>
        public decimal totalAmount { set; get; } 
    } 
} 
