/*
 * Returns the result of a tax invoice cancellation: a CancelStatus, the invoice print data and a
 * list of MemberDetail entries.
 */
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class CanceledTaxInvoiceRs 
    { 
        public CancelStatus status { set; get; } 
        public CancelPrintTaxInvoiceDetail print { set; get; } 
        public List<MemberDetail> memberDetail { set; get; } 
    } 
 
    /// <summary>
    /// Keeps only the tax invoice members of CancelPrintReceipt, with no receipt head or loyalty
    /// detail.
    /// </summary>
    public class CancelPrintTaxInvoiceDetail 
    { 
        public TaxInvoice TaxInvoice { set; get; } 
        public List<TaxInvoiceDetail> taxInvoiceDetail { set; get; } 
    } 
} 
