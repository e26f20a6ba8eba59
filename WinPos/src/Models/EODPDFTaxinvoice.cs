 
/*
 * Models the tax invoice side of the end-of-day summary. EODPDFProfile2, Summary2 and
 * EODPDFReceiptType2 copy the members of their counterparts in EODPDFReceipt.cs but are separate
 * types, so a value of one cannot be assigned to the other without copying each field.
 */
namespace WinPos.Models 
{ 
    public class EODPDFProfile2 
    { 
        public string branchId { set; get; } 
        public string branchName { set; get; } 
        public string costCenter { set; get; } 
    } 
 
    public class Summary2 
    { 
        public int totalNormal { set; get; } 
        public int totalCanceled { set; get; } 
        public int totalAll { set; get; } 
    } 
 
    public class EODPDFReceiptType2 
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
 
    public class EODPDFTaxinvoice 
    { 
        public EODPDFProfile2 profile { set; get; } 
        public Summary2 summary { set; get; } 
        public EODPDFReceiptType2 receiptType { set; get; } 
    } 
 
    /// <summary>
    /// Pairs the receipt summary with the tax invoice summary, and both start null and are set
    /// independently.
    /// </summary>
    public class SummaryDailyForPDFRs 
    { 
        public EODPDFReceipt receipt { set; get; } 
        public EODPDFTaxinvoice taxinvoice { set; get; } 
    } 
} 
