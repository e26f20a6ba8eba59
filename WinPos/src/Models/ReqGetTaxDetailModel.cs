namespace WinPos.Models
{
    /// <summary>
    /// Looks up one tax invoice by branch, customer tax id and invoice number.
    /// </summary>
    public class ReqGetTaxDetailModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// Customer TaxId
        /// </summary>
        public string taxId { get; set; }

        /// <summary>
        /// TaxInvoice No.
        /// </summary>
        public string taxInvoiceNo { get; set; }
    }
}
