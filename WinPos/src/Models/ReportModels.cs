/*
 * End-of-day report data held as flat classes of auto-properties with no logic.
 * GetEODDailyReportRs at the end gathers them, with one list per report kind. Newtonsoft.Json
 * fills them by matching JSON keys to property names, ignoring case when reading, so the
 * lowerCamel names and the PascalCase names on the wallet and cash payment rows bind the same way.
 * A member missing from the JSON keeps its type's default: null for strings, nullable values and
 * lists, zero for plain numbers, and DateTime.MinValue for a plain DateTime. A JSON null sent to a
 * non-nullable number or date makes deserialization throw.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WinPos.Models
{
    /// <summary>
    /// One cash report row per consignment. Most charges are double, but fuelCharge is decimal, so
    /// adding fuelCharge to tranCharge needs an explicit cast. A total kept as double carries
    /// binary rounding; for example, 0.1 + 0.2 gives 0.30000000000000004.
    /// </summary>
    public class CashReport
    {
        public string consignmentNo { get; set; }
        public string branchId { get; set; }
        public string branchName { get; set; }
        public string payerAddress1 { get; set; }
        public string payerAddress2 { get; set; }
        public string payerZipcode { get; set; }
        public string payerTelephone { get; set; }
        public string senderName { get; set; }
        public string senderTelephone { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress1 { get; set; }
        public string recipientAddress2 { get; set; }
        public string recipientZipcode { get; set; }
        public string recipientTelephone { get; set; }
        public string recipientContactPerson { get; set; }
        public string serviceCode { get; set; }
        public string parcelSize { get; set; }
        /// <summary>
        /// weight and the plain double charges below read as 0 when their key is absent, so a zero
        /// cannot be told apart from a value that was never sent.
        /// </summary>
        public double weight { get; set; }
        public double surcharge { get; set; }
        public double vasSurcharge { get; set; }
        public double totalDiscount { get; set; }
        public double totalVat { get; set; }
        public string receiptNo { get; set; }
        /// <summary>
        /// Nullable, so a row without a receipt date holds null rather than DateTime.MinValue, and
        /// it should be formatted only after a HasValue check.
        /// </summary>
        public DateTime? receiptDate { get; set; }
        public string taxinvoiceNo { get; set; }
        /// <summary>
        /// A plain int, so a missing qty becomes 0 and a JSON null throws during deserialization.
        /// </summary>
        public int qty { get; set; }
        public double declareValue { get; set; }
        public double codAmount { get; set; }
        public string codAccountId { get; set; }
        public double codCharge { get; set; }
        public double insurCharge { get; set; }
        public double packageCharge { get; set; }
        public double amCharge { get; set; }
        public double pupCharge { get; set; }
        public double tranCharge { get; set; }
        public double rasCharge { get; set; }
        public double satCharge { get; set; }
        public double interCharge { get; set; }
        public string ci { get; set; }
        public string sealNo { get; set; }
        public string sclLocation { get; set; }
        public string shipmentType { get; set; }
        /// <summary>
        /// fuelCharge is decimal and not nullable, unlike the double charges around it, so it
        /// accepts a number but not a JSON null.
        /// </summary>
        public decimal fuelCharge { get; set; }
        public string orderId { get; set; }
        public string interRefNo { get; set; }
        /// <summary>
        /// The five size fields are nullable decimals, so a row without measurements keeps null in
        /// each. Arithmetic on them lifts to null; for example, length * width is null if either
        /// side is null.
        /// </summary>
        public decimal? length { get; set; }
        public decimal? width { get; set; }    
        public decimal? height { get; set; }
        public decimal? dimension { get; set; }
        public decimal? chargeableWeight { get; set; }

        /// <summary>
        /// Kept as free text; nothing here restricts it to a fixed set of values.
        /// </summary>
        public string receivedType { get; set; }
        
    }

    /// <summary>
    /// One tax invoice per row. taxinvoiceDate is a string, so it is shown exactly as received, and
    /// sorting on it compares text rather than dates.
    /// </summary>
    public class InvoiceReport
    {
        public string branchId { get; set; }
        public string taxinvoiceDate { get; set; }
        public string taxinvoiceNo { get; set; }
        public string customerName1 { get; set; }
        public string customerName2 { get; set; }
        public string customerTaxId { get; set; }
        public string headOffice { get; set; }
        public string branchName { get; set; }
        /// <summary>
        /// totalAmount, totalVat and grandTotal are stored separately, and nothing in this class
        /// keeps grandTotal equal to the other two added together.
        /// </summary>
        public double totalAmount { get; set; }
        public double totalVat { get; set; }
        public double grandTotal { get; set; }
        public string shipmentType { get; set; }
    }

    /// <summary>
    /// One drop receipt line per row. The amount is double, while the size fields are nullable
    /// decimals like those on CashReport.
    /// </summary>
    public class DropReceiptReport
    {
        public string dropReceiptNo { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a row missing this key shows DateTime.MinValue rather than
        /// an empty date, and a JSON null throws.
        /// </summary>
        public DateTime dropReceiptDate { get; set; }
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string senderName { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress { get; set; }
        public string packageSize { get; set; }
        /// <summary>
        /// A plain double, so a missing amount reads as 0.
        /// </summary>
        public double dropReceiptAmount { get; set; }
        public decimal? length { get; set; }
        public decimal? width { get; set; }
        public decimal? height { get; set; }
        public decimal? dimension { get; set; }
        public decimal? chargeableWeight { get; set; }
    }

    /// <summary>
    /// Holds the same members as LineInvoiceReport but is a separate type with no shared base. A
    /// list of one cannot be assigned to a list of the other, and a member added to one has to be
    /// added to the other by hand.
    /// </summary>
    public class LineInvoiceReportDaily
    {
        public string branchId { get; set; }
        public string taxinvoiceDate { get; set; }
        public string taxinvoiceTime { get; set; }
        public string taxinvoiceNo { get; set; }
        public string lineTransactionNo { get; set; }
        public string customerName1 { get; set; }
        public string customerName2 { get; set; }
        public string customerTaxId { get; set; }
        public string customerHeadOffice { get; set; }
        public string customerBranchName { get; set; }
        public double totalAmount { get; set; }
        public double totalVat { get; set; }
        public double grandTotal { get; set; }
        /// <summary>
        /// All consignments of the invoice sit in one string rather than a list, and splitting it
        /// is left to the reader.
        /// </summary>
        public string consignmentList { get; set; }
    }
    /// <summary>
    /// Fills the lineInvoiceReports list of the response, while the daily variant above fills
    /// lineInvoiceReportDaily.
    /// </summary>
    public class LineInvoiceReport
    {
        public string branchId { get; set; }
        public string taxinvoiceDate { get; set; }
        public string taxinvoiceTime { get; set; }
        public string taxinvoiceNo { get; set; }
        public string lineTransactionNo { get; set; }
        public string customerName1 { get; set; }
        public string customerName2 { get; set; }
        public string customerTaxId { get; set; }
        public string customerHeadOffice { get; set; }
        public string customerBranchName { get; set; }
        public double totalAmount { get; set; }
        public double totalVat { get; set; }
        public double grandTotal { get; set; }
        public string consignmentList { get; set; }
    }

    /// <summary>
    /// transactionDate is a string here but a nullable DateTime on MPayTopupReport, so the two
    /// top-up kinds cannot share date handling without parsing.
    /// </summary>
    public class LineTopupReport
    {
        public string branchId { get; set; }
        /// <summary>
        /// A plain int, so a missing recordId reads as 0.
        /// </summary>
        public int recordId { get; set; }
        public string vasId { get; set; }
        public string orderId { get; set; }
        public string customerQRCode { get; set; }
        public string vasDescription { get; set; }
        public double amount { get; set; }
        public string createdBy { get; set; }
        public string hostname { get; set; }
        public string transactionId { get; set; }
        public string transactionDate { get; set; }
        public string batchNo { get; set; }
    }

    /// <summary>
    /// runNo, transactionDate and totalAmount are nullable, so JSON nulls are accepted. When
    /// summing, LINQ Sum over double? values skips nulls, so three rows of 10, null and 5 total 15.
    /// </summary>
    public class MPayTopupReport
    {
        public string branchId { get; set; }
        public string mPay { get; set; }
        public int? runNo { get; set; }
        public string vasId { get; set; }
        public string orderId { get; set; }
        public string transactionId { get; set; }
        public DateTime? transactionDate { get; set; }
        public string system { get; set; }
        public string mobileNo { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Nullable, so totalAmount.Value throws on a null row; use GetValueOrDefault or a null
        /// check instead.
        /// </summary>
        public double? totalAmount { get; set; }
        public string createdBy { get; set; }
        public string hostname { get; set; }
        public string batchNo { get; set; }
    }


    /// <summary>
    /// One box or product sale per row. cancel and all the canceled fields are strings, so any
    /// check on them compares text.
    /// </summary>
    public class BoxRevenueReport
    {
        public string branchId { get; set; }
        public string taxinvoiceNo { get; set; }
        public string taxinvoiceDate { get; set; }
        public string receivedType { get; set; }
        public string productId { get; set; }
        public string description { get; set; }
        /// <summary>
        /// qty and totalAmount are plain numbers and read as 0 when absent.
        /// </summary>
        public int qty { get; set; }
        public double totalAmount { get; set; }
        public string consignmentNo { get; set; }
        public string cancel { get; set; }
        public string canceledRemark { get; set; }
        public string canceledBy { get; set; }
        public string canceledDate { get; set; }
        public string shipmentType { get; set; }
    }

    /// <summary>
    /// One sender's volume per booking date.
    /// </summary>
    public class TotalVolumnReport
    {
        public string bookingDate { get; set; }
        public string branchId { get; set; }
        public string senderName { get; set; }
        public string senderMobile { get; set; }
        /// <summary>
        /// boxes and surcharge are nullable, so a missing value stays null instead of turning into
        /// 0, and totals must handle null.
        /// </summary>
        public int? boxes { get; set; }
        public double? surcharge { get; set; }
    }

    /// <summary>
    /// One wallet top-up per row. Its lowerCamel names sit beside the PascalCase names of the
    /// wallet payment and invoice rows below, which bind the same way on reading because matching
    /// ignores case.
    /// </summary>
    public class TbJalratroWalletTopup
    {
        public string branchId { get; set; }
        public string vasId { get; set; }
        public string orderId { get; set; }
        public string mobileNo { get; set; }
        public string vasDescription { get; set; }
        public double amount { get; set; }
        public string device { get; set; }
        public string createdBy { get; set; }
        public string hostname { get; set; }
        public string transactionId { get; set; }
        /// <summary>
        /// Nullable, unlike the string date on LineTopupReport.
        /// </summary>
        public DateTime? transactionDate { get; set; }
       
    }

    /// <summary>
    /// Has the same members as TbRabbitCashPayment but is a separate type, so changes to one do not
    /// carry over to the other.
    /// </summary>
    public class TbJalratroWalletPayment
    {
        public string BranchId { get; set; }
        /// <summary>
        /// ReceiptDate and ReceiptTime are separate strings, so any real timestamp has to be built
        /// by parsing both.
        /// </summary>
        public string ReceiptDate { get; set; }
        public string ReceiptTime { get; set; }
        public string ReceiptNo { get; set; }
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTaxID { get; set; }
        public string CustomerHeadOffice { get; set; }
        public string CustomerBranchName { get; set; }
        /// <summary>
        /// A plain double, so a missing Amount reads as 0.
        /// </summary>
        public double Amount { get; set; }
        public string ConsignmentList { get; set; }
    }

    /// <summary>
    /// Same members as TbJalratroWalletPayment. It fills the rabbitCashPaymentReports list of the
    /// response.
    /// </summary>
    public class TbRabbitCashPayment
    {
        public string BranchId { get; set; }
        public string ReceiptDate { get; set; }
        public string ReceiptTime { get; set; }
        public string ReceiptNo { get; set; }
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTaxID { get; set; }
        public string CustomerHeadOffice { get; set; }
        public string CustomerBranchName { get; set; }
        public double Amount { get; set; }
        public string ConsignmentList { get; set; }
    }

    /// <summary>
    /// Invoice counterpart of the wallet payment row, adding TaxInvoiceNo, ReceiptNo, Vat and
    /// GrandTotal, with the time kept in its own string.
    /// </summary>
    public class TbJalratroWalletInvoice
    {
        public string BranchId { get; set; }
        public string TaxInvoiceDate { get; set; }
        public string Time { get; set; }
        public string TaxInvoiceNo { get; set; }
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string ReceiptNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTaxID { get; set; }
        public string CustomerHeadOffice { get; set; }
        public string CustomerBranchName { get; set; }
        public double Amount { get; set; }
        public double Vat { get; set; }
        /// <summary>
        /// GrandTotal is stored as given and is not computed from Amount and Vat here.
        /// </summary>
        public double GrandTotal { get; set; }
        public string ConsignmentList { get; set; }
    }

    /// <summary>
    /// Top-level end-of-day response. No list has an initializer, so any report kind missing from
    /// the JSON stays null, and callers should check for null before iterating or counting.
    /// </summary>
    public class GetEODDailyReportRs
    {
        /// <summary>
        /// Each list binds to a JSON key equal to its property name, ignoring case, so the key for
        /// this one is cashReports.
        /// </summary>
        public List<CashReport> cashReports { get; set; }
        public List<InvoiceReport> invoiceReports { get; set; }
        public List<DropReceiptReport> dropReceiptReports { get; set; }
        public List<LineInvoiceReportDaily> lineInvoiceReportDaily { get; set; }
        public List<LineInvoiceReport> lineInvoiceReports { get; set; }
        public List<LineTopupReport> lineTopupReports { get; set; }
        public List<MPayTopupReport> mPayTopupReports { get; set; }
        public List<BoxRevenueReport> boxRevenueReports { get; set; }
        /// <summary>
        /// Binds to the JSON key totalVolumn as spelled here.
        /// </summary>
        public List<TotalVolumnReport> totalVolumn { get; set; }
        public List<TbJalratroWalletTopup> jalratroWalletTopupReports { get; set; }
        public List<TbJalratroWalletInvoice> jalratroWalletInvoiceReports { get; set; }
        public List<TbJalratroWalletPayment> jalratroWalletPaymentReports { get; set; }
        /// <summary>
        /// Its element type is declared outside this document; it binds to the key
        /// consignmentDetailReports.
        /// </summary>
        public List<ConsignmentDetailReport> consignmentDetailReports { get; set; }
        /// <summary>
        /// Rows here have the same shape as the wallet payment rows, but they arrive under their
        /// own key.
        /// </summary>
        public List<TbRabbitCashPayment> rabbitCashPaymentReports { get; set; }
    }
}
