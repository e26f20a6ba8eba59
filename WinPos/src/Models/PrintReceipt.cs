/*
 * Bundles the data for printing one receipt: the branch profile, receipt header, consignment
 * lines, tax invoice header and lines, and loyalty data, each in its own model type.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class PrintReceipt
    {
        public SaveReceiptProfile profile { get; set; }
        public SaveReceiptHead receiptHead { get; set; }
        public List<SaveReceiptDetail> receiptDetail { get; set; }
        public TaxInvoice TaxInvoice { get; set; }
        public List<TaxInvoiceDetail> taxInvoiceDetail { get; set; }
        public ResSaveReceiptloyaltyDetailModel loyaltyDetail { get; set; }
    }
}
