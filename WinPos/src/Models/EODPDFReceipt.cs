 
/*
 * Models the receipt side of an end-of-day summary: a branch profile, document counts and money
 * totals per payment method, grouped under EODPDFReceipt. EODPDFTaxinvoice.cs repeats these shapes
 * with a 2 suffix for tax invoices.
 */
namespace WinPos.Models 
{ 
    public class EODPDFProfile 
    { 
        public string branchId { set; get; } 
        public string branchName { set; get; } 
        public string costCenter { set; get; } 
    } 
 
    /// <summary>
    /// Holds plain int counts, and nothing here forces totalAll to equal totalNormal plus
    /// totalCanceled.
    /// </summary>
    public class Summary 
    { 
        public int totalNormal { set; get; } 
        public int totalCanceled { set; get; } 
        public int totalAll { set; get; } 
    } 
 
    /// <summary>
    /// Carries totalAmount and totalVat beside the per-method totals, and nothing here sums the
    /// method totals.
    /// </summary>
    public class EODPDFReceiptType 
    { 
        public double totalAmount { set; get; } 
        public double totalVat { set; get; } 
        public double totalCash { set; get; } 
        public double totalRabbit { set; get; } 
        public double totalCard { set; get; } 
        public double totalLinePay { set; get; } 
        public double totalQRPay { set; get; } 
        public string refNo { set; get; } 
    } 
 
    public class EODPDFReceipt 
    { 
        public EODPDFProfile profile { set; get; } 
        public Summary summary { set; get; } 
        public EODPDFReceiptType receiptType { set; get; } 
    } 
} 
