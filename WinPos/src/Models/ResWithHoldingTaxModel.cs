/*
 * Withholding-tax data classes. They cover a list of tax detail rows with the shared Status, the
 * reply to saving a withholding-tax record, the receipt print reply with its per-receipt lines,
 * and the report reply with header and detail lists. The same values change type between classes,
 * so mapping one class onto another needs conversions.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetTaxDetailModel
    {
        public Status status { get; set; }
        public List<ResGetTaxDetail> detail { get; set; }
    }

    public class ResGetTaxDetail
    {
        public bool check { get; set; }
        public int no { get; set; }
        public string receiptDate { get; set; }
        public string custTaxId { get; set; }
        public string custTaxName { get; set; }
        public string taxType { get; set; }
        public string receiptNo { get; set; }
        public double beforeVatAmount { get; set; }
        /// <summary>
        /// withHoldingTax is an int, so it cannot hold fractions, while the amounts beside it are
        /// doubles.
        /// </summary>
        public int withHoldingTax { get; set; }
        public double totalAmount { get; set; }
        public double totalAmountDisplay { get; set; }
        public double totalVat { get; set; }
        /// <summary>
        /// A bool with a separate text form in statusWithHoldingTaxText. Nothing here keeps the two
        /// in step.
        /// </summary>
        public bool statusWithHoldingTax { get; set; }
        public string statusWithHoldingTaxText { get; set; }
        
        public string withHoldingTaxNo { get; set; }
    }

    public class ResSaveWithHoldingTaxModel
    {
        public Status status { get; set; }
        public string withHoldingTaxNo { get; set; }
    }

    public class ResPrintWHTReceiptModel
    {
        public Status status { get; set; }
        public string whtNo { get; set; }
        /// <summary>
        /// whtDate is a DateTime here but a string in the report classes below.
        /// </summary>
        public DateTime whtDate { get; set; }
        public string createBy { get; set; }
        public int counterNo { get; set; }
        public List<ResPrintWHTReceiptDetailModel> detail { get; set; }
    }

    public class ResPrintWHTReceiptDetailModel
    {
         public string receiptNo { get; set; }
         public double whtAmt { get; set; }
         /// <summary>
         /// whtRate is an int here but a string in ResReportWithHoldingTaxHeaderModel and
         /// ResReportWithHoldingTaxDetailModel, so copying it across needs a conversion.
         /// </summary>
         public int whtRate { get; set; }
    }

    public class ResReportWithHoldingTaxHeaderModel
    {
        public string branchType { get; set; }
        public string branchId { get; set; }
        public string whtNo { get; set; }
        public string whtDate { get; set; }
        public string custTaxName { get; set; }
        public string custTaxId { get; set; }
        public string revenueName { get; set; }
        public string whtRate { get; set; }
        public double beforeVat { get; set; }
        public double whtAmount{ get; set; }
    }

    public class ResReportWithHoldingTaxDetailModel
    {
        public string whtNo { get; set; }
        public string whtDate { get; set; }
        public string receiptNo { get; set; }
        public string receiptDate { get; set; }
        public string revenueName { get; set; }
        public string whtRate { get; set; }
        public double beforeVat { get; set; }
        public double whtAmount { get; set; }
    }

    /// <summary>
    /// Header and details are separate lists, and rows in both carry whtNo as their shared field.
    /// </summary>
    public class ResReportWithHoldingTaxModel
    {
        public Status status { get; set; }
        public List<ResReportWithHoldingTaxHeaderModel> header { get; set; }
        public List<ResReportWithHoldingTaxDetailModel> details { get; set; }
    }
}
