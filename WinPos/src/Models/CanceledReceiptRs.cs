/*
 * Returns the result of a receipt cancellation: a CancelStatus and the print data for the
 * cancelled receipt. CancelPrintReceipt has the same six members as SaveReceiptDLYRs, so a
 * cancelled receipt prints from the same shapes as a saved one.
 */
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class CanceledReceiptRs 
    { 
        public CancelStatus status { set; get; } 
        public CancelPrintReceipt print { set; get; } 
    } 
 
    public class CancelPrintReceipt 
    { 
        public SaveReceiptProfile profile { set; get; } 
        public SaveReceiptHead receiptHead { set; get; } 
        public List<SaveReceiptDetail> receiptDetail { set; get; } 
        /// <summary>
        /// The property shares its name with its type TaxInvoice, unlike the camelCase members
        /// beside it.
        /// </summary>
        public TaxInvoice TaxInvoice { set; get; } 
        public List<TaxInvoiceDetail> taxInvoiceDetail { set; get; } 
        public ResSaveReceiptloyaltyDetailModel loyaltyDetail { set; get; } 
    } 
 
    /// <summary>
    /// Holds both fields as strings, and CanceledTaxInvoiceRs reuses this type.
    /// </summary>
    public class CancelStatus 
    { 
        public string statusCode { set; get; } 
        public string statusDesc { set; get; } 
    } 
} 
