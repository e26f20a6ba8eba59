/*
 * Data contracts for receipts, tax invoices, promotions and receipt saving. Receipt and tax
 * invoice print data is split into headers (SaveReceiptHead, TaxInvoice) and lines
 * (SaveReceiptDetail with its nested detail items, TaxInvoiceDetail). List screens use DataReceipt
 * and DataTaxInvoice rows, wrapped in envelopes that also carry closeShopStatus. Promotion
 * checking and promotion use each pair a request with a response made of a message and a result.
 * SaveReceiptV2Rq gathers totals, flags and nested consignment, full-tax, loyalty, promotion and
 * D2HReceipt data into one save request. Only GetReceiptHeader, GetReceiptHeaderDetail and
 * D2HReceipt pin their JSON key names with Newtonsoft.Json attributes.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Branch-level data printed on a receipt. operatingDate is a string, so its format is whatever
    /// the sender writes.
    /// </summary>
    public class SaveReceiptProfile
    {
        public string branchName { get; set; }
        public string branchId { get; set; }
        public string mobile1 { get; set; }
        public string operatingDate { get; set; }
        public string note { get; set; }
    }

    /// <summary>
    /// Header of a printed receipt: seller company and branch lines, totals, cashier and payment
    /// type, customer address fields, and cancel state.
    /// </summary>
    public class SaveReceiptHead
    {
        public string companyName { get; set; }
        public string branchName { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string postalCode { get; set; }
        public string telephone { get; set; }
        public string taxId { get; set; }
        /// <summary>
        /// printedTimes is a string rather than a number, so callers must parse it before doing any
        /// arithmetic with it.
        /// </summary>
        public string printedTimes { get; set; }

        /// <summary>
        /// Not nullable, so a payload without this key deserializes to DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime receiptDate { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// Totals are double, so sums can carry binary rounding error; for example, 0.1 + 0.2
        /// yields 0.30000000000000004.
        /// </summary>
        public double totalAmount { get; set; }
        public double totalReceived { get; set; }
        public double totalDiscount { get; set; }
        public double totalVat { get; set; }
        public string receiptStaff { get; set; }
        public string receivedType { get; set; }
        public string custName { get; set; }
        public string custTelephone { get; set; }
        public string custAddress { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custPostalCode { get; set; }
        public string custTaxId { get; set; }
        public string custBranchName { get; set; }
        public int counterNo { get; set; }
        /// <summary>
        /// These bools read false when the key is absent, so a missing key looks the same as an
        /// explicit false.
        /// </summary>
        public bool isFullReceipt { get; set; }
        public bool canceled { get; set; }
        public string canceledBy { get; set; }
        public string canceledRemark { get; set; }
        /// <summary>
        /// canceledDate is a string while receiptDate is a DateTime, so comparing the two needs a
        /// parse first.
        /// </summary>
        public string canceledDate { get; set; }
        public bool cutOff { get; set; }
    }

    /// <summary>
    /// One consignment line of a receipt, with its delivery data and a nested list of charge items
    /// of the lowercase type detail.
    /// </summary>
    public class SaveReceiptDetail
    {
        public bool isPkgStd { get; set; }
        public string consignmentNo { get; set; }
        public string recipientName { get; set; }
        public int qty { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// codAmount is a string while codSurcharge is a double, so combining the two needs a parse
        /// first.
        /// </summary>
        public string codAmount { get; set; }
        public string codAccount { get; set; }
        public double codSurcharge { get; set; }
        public string deliveryRoute { get; set; }
        public string estDelDate { get; set; }
        /// <summary>
        /// Nullable, so it has three states: null when no value was sent, true, or false.
        /// </summary>
        public bool? receiptCanceled { get; set; }
        /// <summary>
        /// The element type is the lowercase class detail, not Detail. C# treats the two names as
        /// different types with different fields.
        /// </summary>
        public List<detail> detail { get; set; }
        public string shipmentType { get; set; }
    }

    /// <summary>
    /// A charge item under a SaveReceiptDetail. Here itemNo and qty are int and discount is a
    /// double.
    /// </summary>
    public class detail
    {
        public string receiptNo { get; set; }
        public int itemNo { get; set; }
        public string desc { get; set; }
        public double amount { get; set; }
        public string productId { get; set; }
        public double vatAmount { get; set; }
        public int qty { get; set; }
        public double discount { get; set; }
    }

    /// <summary>
    /// Header of a tax invoice. It mirrors most SaveReceiptHead fields, adds taxInvoiceNo,
    /// taxInvoiceDate and custIdCard, and has no cutOff flag.
    /// </summary>
    public class TaxInvoice
    {
        public string taxInvoiceNo { get; set; }
        public string receiptStaff { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public double totalAmount { get; set; }
        public double totalVat { get; set; }
        public double totalReceived { get; set; }
        public double totalDiscount { get; set; }
        public string receivedType { get; set; }
        public string companyName { get; set; }
        public string branchName { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string postalCode { get; set; }
        public string taxId { get; set; }
        /// <summary>
        /// Like receiptDate, it is not nullable, so an absent value becomes DateTime.MinValue.
        /// </summary>
        public DateTime taxInvoiceDate { get; set; }
        public string telephone { get; set; }
        public string custIdCard { get; set; }
        public string custBranchName { get; set; }
        public string custAddress { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custPostalCode { get; set; }
        public string custTaxId { get; set; }
        public string custName { get; set; }
        public string custTelephone { get; set; }
        public int counterNo { get; set; }
        public string printedTimes { get; set; }
        public bool isFullReceipt { get; set; }
        public bool canceled { get; set; }
        public string canceledBy { get; set; }
        public string canceledRemark { get; set; }
        public string canceledDate { get; set; }
    }

    /// <summary>
    /// One line of a tax invoice, tied to a consignmentNo and productId.
    /// </summary>
    public class TaxInvoiceDetail
    {
        public string consignmentNo { get; set; }
        public string productId { get; set; }

        /// <summary>
        /// itemNo and discount are strings here but int and double in detail, so copying between
        /// the two needs conversion, for example the string "2" to the int 2.
        /// </summary>
        public string itemNo { get; set; }
        public string desc { get; set; }
        public double amount { get; set; }
        public double vatAmount { get; set; }
        public double declareValue { get; set; }
        public string sealNo { get; set; }
        public string discount { get; set; }
    }

    /// <summary>
    /// List-screen line item. It differs from the lowercase detail class both in the case of its
    /// name and in its fields.
    /// </summary>
    public class Detail
    {
        public int itemNo { get; set; }
        public string itemDesc { get; set; }
        public string consignmentNo { get; set; }
        public string sop { get; set; }
        public double amount { get; set; }
        public string shipmentType { get; set; }
    }

    /// <summary>
    /// Summary row for a receipt list. totalAmount is a string, so an ordinal text sort puts "100"
    /// before "20"; parse it before sorting by amount.
    /// </summary>
    public class DataReceipt
    {
        public string dataNo { get; set; }
        public string dataDate { get; set; }
        public string custName { get; set; }
        public string custMobile { get; set; }
        public string totalAmount { get; set; }
        public string statusCancel { get; set; }
        public string receiptType { get; set; }
        public string receivedType { get; set; }
        public string receiptStaff { get; set; }
        public string userId { get; set; }
        public List<Detail> detail { get; set; }
    }

    /// <summary>
    /// Tax invoice counterpart of DataReceipt. It adds custTelephone alongside custMobile.
    /// </summary>
    public class DataTaxInvoice
    {
        public string dataNo { get; set; }
        public string dataDate { get; set; }
        public string custName { get; set; }
        public string custMobile { get; set; }
        public string custTelephone { get; set; }
        public string totalAmount { get; set; }
        public string statusCancel { get; set; }
        public string receiptType { get; set; }
        public string receivedType { get; set; }
        public string receiptStaff { get; set; }
        public string userId { get; set; }
        public List<Detail> detail { get; set; }
    }

    /// <summary>
    /// Envelope holding a receipt list and a closeShopStatus flag. GetDataReceiptDetail wraps it
    /// one more level in its dataReceiptDetail property.
    /// </summary>
    public class DataReceiptDetail
    {
        public bool closeShopStatus { get; set; }
        public List<DataReceipt> dataReceipt { get; set; }
    }

    public class GetDataReceiptDetail
    {
        public DataReceiptDetail dataReceiptDetail { get; set; }
    }

    /// <summary>
    /// Response for a receipt header lookup. The attribute binds the PascalCase property to the
    /// JSON key dataReceiptDetail, so renaming the property does not change the wire format.
    /// </summary>
    public class GetReceiptHeader
    {
        [Newtonsoft.Json.JsonProperty("dataReceiptDetail")]
        public GetReceiptHeaderDetail DataReceiptDetail { get; set; }
    }

    /// <summary>
    /// Header fields of one receipt, each bound to an explicit JSON key. Most value-typed fields
    /// are nullable and stay null when their key is absent; TranNo is a plain int and reads 0
    /// instead.
    /// </summary>
    public class GetReceiptHeaderDetail
    {
        [Newtonsoft.Json.JsonProperty("tranNo")]
        public int TranNo { get; set; }

        [Newtonsoft.Json.JsonProperty("receiptNo")]
        public String ReceiptNo { get; set; }

        [Newtonsoft.Json.JsonProperty("branchId")]
        public String BranchId { get; set; }

        [Newtonsoft.Json.JsonProperty("receiptBranchName")]
        public String ReceiptBranchName { get; set; }

        [Newtonsoft.Json.JsonProperty("companyName")]
        public String CompanyName { get; set; }

        [Newtonsoft.Json.JsonProperty("address1")]
        public String Address1 { get; set; }

        [Newtonsoft.Json.JsonProperty("address2")]
        public String Address2 { get; set; }

        [Newtonsoft.Json.JsonProperty("postalCode")]
        public String PostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("telephone")]
        public String Telephone { get; set; }

        [Newtonsoft.Json.JsonProperty("taxId")]
        public String TaxId { get; set; }

        [Newtonsoft.Json.JsonProperty("taxinvoiceNo")]
        public String TaxinvoiceNo { get; set; }

        [Newtonsoft.Json.JsonProperty("receiptDate")]
        public DateTime? ReceiptDate { get; set; }

        /// <summary>
        /// These amounts use decimal, unlike the double totals elsewhere, so 0.1m + 0.2m is exactly
        /// 0.3m. A missing key leaves the value null rather than 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("totalAmount")]
        public Decimal? TotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("totalReceived")]
        public Decimal? TotalReceived { get; set; }

        [Newtonsoft.Json.JsonProperty("totalDiscount")]
        public Decimal? TotalDiscount { get; set; }

        [Newtonsoft.Json.JsonProperty("totalVat")]
        public Decimal? TotalVat { get; set; }

        [Newtonsoft.Json.JsonProperty("isFullReceipt")]
        public bool? IsFullReceipt { get; set; }

        [Newtonsoft.Json.JsonProperty("custTelephone")]
        public String CustTelephone { get; set; }

        [Newtonsoft.Json.JsonProperty("custName")]
        public String CustName { get; set; }

        [Newtonsoft.Json.JsonProperty("promotionCode")]
        public String PromotionCode { get; set; }

        [Newtonsoft.Json.JsonProperty("memberId")]
        public String MemberId { get; set; }

        [Newtonsoft.Json.JsonProperty("receivedType")]
        public String ReceivedType { get; set; }

        [Newtonsoft.Json.JsonProperty("discountProfile")]
        public string DiscountProfile { get; set; }

        /// <summary>
        /// Bound to the all-lowercase key cutoff, while SaveReceiptHead spells its flag cutOff.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cutoff")]
        public bool? Cutoff { get; set; }
    }

    /// <summary>
    /// Tax invoice list envelope. Its list property is named dataReceipt even though it holds
    /// DataTaxInvoice rows, and GetDataTaxInvoiceDetailRs nests this class in its
    /// dataTaxInvoiceDetail property.
    /// </summary>
    public class DataTaxInvoiceDetail
    {
        public bool closeShopStatus { get; set; }

        public List<DataTaxInvoice> dataReceipt { get; set; }
    }

    public class GetDataTaxInvoiceDetailRs
    {
        public DataTaxInvoiceDetail dataTaxInvoiceDetail { get; set; }
    }

    /// <summary>
    /// Promotion check request: the code, mid, provider, the using customer, and the total as a
    /// double.
    /// </summary>
    public class CheckPromotionRq
    {
        public string promotionCode { get; set; }
        public string mid { get; set; }
        public string provider { get; set; }
        public string usedCust { get; set; }
        public double totalAmount { get; set; }
    }

    /// <summary>
    /// Response to a promotion check. message carries a code and detail text; result carries the
    /// promotion's amount, validity dates and usage figures.
    /// </summary>
    public class CheckPromotionRs
    {
        public Message message { get; set; }
        public Result result { get; set; }
    }

    public class Message
    {
        public string code { get; set; }
        public string detail { get; set; }
    }
    public class Result
    {
        public double amount { get; set; }
        /// <summary>
        /// Nullable, so a missing start or end date deserializes to null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? effectiveDate { get; set; }
        public DateTime? expireDate { get; set; }
        public string profileName { get; set; }
        public string profileId { get; set; }
        public double maximumUsage { get; set; }
        public double remainingAmount { get; set; }
        public double maximumPerCust { get; set; }
        public double remainingPerCust { get; set; }
        public string mid { get; set; }
        public string usedCust { get; set; }
    }

    /// <summary>
    /// Records the use of a promotion against a receiptNo, with the user, the customer and the
    /// amount used.
    /// </summary>
    public class UsePromotionRq
    {
        public string promotionCode { get; set; }
        public string usedBy { get; set; }
        public string usedCust { get; set; }
        public string receiptNo { get; set; }
        public double usedAmount { get; set; }
    }

    /// <summary>
    /// Same shape as Message but a separate type, so one cannot be assigned to the other without
    /// mapping.
    /// </summary>
    public class UsePromotionMessage
    {
        public string code { get; set; }
        public string detail { get; set; }
    }

    /// <summary>
    /// Result of using a promotion. The property names keep their underscores and are not bound by
    /// attributes, so they match snake_case keys only under default naming.
    /// </summary>
    public class UsePromotionResult
    {
        public double amount { get; set; }
        public double fix_pay { get; set; }
        public double delivery_price { get; set; }
        public double cust_actaully_pay { get; set; }
        public bool able_to_deduction { get; set; }
    }

    public class UsePromotionRs
    {
        public UsePromotionMessage message { get; set; }
        public UsePromotionResult result { get; set; }
    }

    /// <summary>
    /// Wraps a list of SaleOtherOrderDetailModel rows.
    /// </summary>
    public class SaleOtherOrderModel
    {
        public List<SaleOtherOrderDetailModel> saleOtherOrderDetailModels { get; set; }
    }
    public class SaleOtherOrderDetailModel
    {
        public string saleOtherReceiptNo { get; set; }
        /// <summary>
        /// Not nullable, so an absent value becomes DateTime.MinValue.
        /// </summary>
        public DateTime saleOtherCreatedDate { get; set; }
        public string saleOtherVasId { get; set; }
        public string saleOtherVasDesc { get; set; }
        public int saleOtherQTY { get; set; }
        public double saleOtherBeforeVat { get; set; }
        public double saleOtherTotalVat { get; set; }
        public double saleOtherUnitPrice { get; set; }
        public string saleOtherStatus { get; set; }
        /// <summary>
        /// Initialised to false, so a new row starts uncancelled until set.
        /// </summary>
        public bool isCancel { get; set; } = false;
    }
    /// <summary>
    /// Request for saving a receipt in one call. It carries totals, user and computer, payment
    /// type, promotion and tax invoice fields, several flags, and nested consignment, full-tax,
    /// loyalty, promotion and D2HReceipt data.
    /// </summary>
    public class SaveReceiptV2Rq
    {
        public string branchId { get; set; }
        public double totalAmount { get; set; }
        public double totalReceived { get; set; }
        public double totalDiscount { get; set; }
        public double totalVat { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string computerName { get; set; }
        public string receivedType { get; set; }
        public string promotionCode { get; set; }
        public string transactionId { get; set; }
        public bool taxinvoiceFromServer { get; set; }
        public string taxinvoiceNo { get; set; }
        public string discountProfile { get; set; }
        public bool fullTax { get; set; }
        public bool isLoyalty { get; set; }
        public bool isD2H { get; set; }
        /// <summary>
        /// cutOffTime is a string and onTime a bool; the time's format is whatever the sender
        /// writes.
        /// </summary>
        public string cutOffTime { get; set; }
        public bool onTime { get; set; }
        public List<SaveReceiptV2ConsignmentDetail> consignmentDetails { get; set; }
        /// <summary>
        /// These nested objects stay null unless the caller sets them.
        /// </summary>
        public SaveReceiptV2FullTaxDetails fullTaxDetails { get; set; }
        public SaveReceiptV2LoyaltyDetails loyaltyDetails { get; set; }
        public List<Master.PromotionDetail> promotion { get; set; }
        public List<D2HReceipt> d2HReceipt { get; set; }
    }

    /// <summary>
    /// Both properties start as string.Empty, so a new instance carries empty strings rather than
    /// null, under the snake_case keys named by its attributes.
    /// </summary>
    public class D2HReceipt
    {

        [Newtonsoft.Json.JsonProperty("d2h_no")]
        public string D2HNo { get; set; } = string.Empty;

        [Newtonsoft.Json.JsonProperty("sender_mobile_no")]
        public string SenderMobileNo { get; set; } = string.Empty;
    }
    /// <summary>
    /// Discount for one package within a consignment: packageNo is an int, packageType a string,
    /// and discountAmount a double.
    /// </summary>
    public class SaveReceiptV2PackageDetail
    {
        public int packageNo { get; set; }
        public string packageType { get; set; }
        public double discountAmount { get; set; }
    }
    /// <summary>
    /// Groups package discount entries under one consignment number.
    /// </summary>
    public class SaveReceiptV2ConsignmentDetail
    {
        public string consignmentNo { get; set; }
        public List<SaveReceiptV2PackageDetail> packageDetails { get; set; }
    }
    /// <summary>
    /// Customer data for a full tax invoice. custPostalCodeId and custPostalCode are two separate
    /// strings.
    /// </summary>
    public class SaveReceiptV2FullTaxDetails
    {
        public string custTelephone { get; set; }
        public string custName { get; set; }
        public string custAddress { get; set; }
        public string custPostalCodeId { get; set; }
        public string custPostalCode { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custTaxId { get; set; }
        /// <summary>
        /// custIsHq is a plain bool, while custIsPersonal and custIsIdentitycard are nullable, so
        /// only the latter two can be left as null.
        /// </summary>
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public string custEmail { get; set; }
        public bool? custIsPersonal { get; set; }
        public bool? custIsIdentitycard { get; set; }
    }
    /// <summary>
    /// Loyalty data carried with a saved receipt: member identity, points, balances, redeem and
    /// earning ids, send flag, and a response code and description.
    /// </summary>
    public class SaveReceiptV2LoyaltyDetails
    {
        public string loyaltyTel { get; set; }
        public string loyaltyName { get; set; }
        /// <summary>
        /// The point and loyaltyUseKEDollar fields are int, while loyaltyCurrentKEDollar and the
        /// amounts are double, so a value such as 12.5 cannot move into an int field without
        /// rounding.
        /// </summary>
        public int loyaltyCurrentPoint { get; set; }
        public int loyaltyUsePoint { get; set; }
        public int loyaltyRewardPoint { get; set; }
        public int loyaltyUseKEDollar { get; set; }
        public string loyaltyNumber { get; set; }
        public string loyaltyTier { get; set; }
        public string loyaltyDiscountCode { get; set; }
        public int loyaltyTransactionId { get; set; }
        public double loyaltyCurrentKEDollar { get; set; }
        public string loyaltyCustomerId { get; set; }
        public double loyaltyPaidAmount { get; set; }
        public double loyaltyTotalAmount { get; set; }
        public double loyaltyTotalAmountVat { get; set; }
        public int loyaltyRedeemId { get; set; }
        public bool loyaltySend { get; set; }
        public int loyaltyEarningId { get; set; }
        public double loyaltyRedeemAmount { get; set; }
        public string loyaltyResponseCode { get; set; }
        public string loyaltyResponseDescription { get; set; }
        public bool isRKA { get; set; }
    }
}
