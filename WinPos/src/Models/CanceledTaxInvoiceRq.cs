 
/*
 * Asks to cancel the tax invoice refNo at branchId, with the same four fields as
 * CanceledReceiptRq.
 */
namespace WinPos.Models 
{ 
    public class CanceledTaxInvoiceRq 
    { 
        public string branchId { set; get; } 
        public string refNo { set; get; } 
        public string userId { set; get; } 
        public string remark { set; get; } 
    } 
} 
