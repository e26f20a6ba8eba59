/*
 * Defines the data shapes for shipments, the EDC types, export rows and license-plate printing, as
 * plain properties with no behavior. A shipment reply nests three deep:
 * ShipmentResponse.ShipmentSameday is a list of ShipmentSamedayResponse, each holding one
 * ShipmentSameday in Shipment, which in turn lists PackageDetails and VasDetails. The EDC request,
 * transaction and check types share a requestId member, and the MDE export reply bundles
 * consignment, package and summary lists. Collections have no initializers and start null, so
 * every list must be checked or assigned before use.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// consignmentNo appears on each package as well as on ShipmentSameday, and nothing here keeps
    /// the two equal.
    /// </summary>
    public class PackageDetails
    {
        public string consignmentNo { get; set; }
        public int package_no { get; set; }
        public string sizeID { get; set; }
        public string sizeDesc { get; set; }
        public double weight { get; set; }
        public double length { get; set; }
        public double breadth { get; set; }
        public double height { get; set; }
        public double surcharge { get; set; }
        public double discount { get; set; }
        /// <summary>
        /// A string here, whereas ShipmentSameday.createdDate is a DateTime, so moving a value
        /// between them requires formatting or parsing.
        /// </summary>
        public string createdDate { get; set; }
    }

    /// <summary>
    /// vatAmount is held beside amount and qty as its own value; no total or tax is derived from
    /// them in this type.
    /// </summary>
    public class VasDetails
    {
        public string consignmentNo { get; set; }
        public string vasId { get; set; }
        public string vas_description { get; set; }
        public double amount { get; set; }
        public int qty { get; set; }
        public double vatAmount { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Holds the sender, recipient, payment and routing fields of one shipment together with its
    /// package and vasDetail lists. Counts live in three places, qty, totalPackage and
    /// packageDetail, and nothing here ties them together; for example totalPackage can read 3
    /// while packageDetail holds two entries.
    /// </summary>
    public class ShipmentSameday
    {
        public string consignmentNo { get; set; }
        public string consignmentRefNo { get; set; }
        public string consignmentType { get; set; }
        public string bookingNo { get; set; }
        /// <summary>
        /// mdeDateTime, cretatedDatetime and bookingDate are strings with no parsing in this type,
        /// while createdDate below is a DateTime.
        /// </summary>
        public string mdeDateTime { get; set; }
        public string cretatedDatetime { get; set; }
        public string bookingDate { get; set; }
        public string customerId { get; set; }
        public string customerName { get; set; }
        public string customerRefNo { get; set; }
        public string senderName { get; set; }
        public string senderContact { get; set; }
        public string senderMobile1 { get; set; }
        public string senderMobile2 { get; set; }
        public string senderAddress1 { get; set; }
        public string senderSoi { get; set; }
        public string senderRoad { get; set; }
        public string senderDistrict { get; set; }
        public string senderAmphur { get; set; }
        public string senderProvince { get; set; }
        public string senderPostalCode { get; set; }
        public string senderPhone { get; set; }
        public string senderFax { get; set; }
        public string senderEmail { get; set; }
        public string originDC { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile1 { get; set; }
        public string recipientMobile2 { get; set; }
        public string recipientAddress { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientAmphur { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
        public string destinationDC { get; set; }
        public string recipientFax { get; set; }
        public string recipientEmail { get; set; }
        public int totalPackage { get; set; }
        public string serviceCode { get; set; }
        public string estDeliveryDate { get; set; }
        /// <summary>
        /// codAmount and declareValue are doubles; ExportFileMDEConsignment holds declareValue as a
        /// string and PrintLicensePlate holds codAmount as a decimal, so copying into either needs
        /// a conversion.
        /// </summary>
        public double codAmount { get; set; }
        public double declareValue { get; set; }
        public string senderIdentityCardType { get; set; }
        public string senderIdentityCardNumber { get; set; }
        public string sclType { get; set; }
        public string sclLoation { get; set; }
        public string receiptNo { get; set; }
        public double surcharge { get; set; }
        public double vasSurcharge { get; set; }
        public double totalVat { get; set; }
        public string createdBy { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime createdDate { get; set; }
        public string branchId { get; set; }
        public string payerId { get; set; }
        public string payerName { get; set; }
        public int qty { get; set; }
        public string idCard { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public string codAccount { get; set; }
        public string refNo { get; set; }
        public string shipmentType { get; set; }
        /// <summary>
        /// A list of PackageDetails, not of the lowercase packageDetail type used by
        /// PrintLicensePlate, though the property names match.
        /// </summary>
        public List<PackageDetails> packageDetail { get; set; }
        public List<VasDetails> vasDetail { get; set; }
    }
    
    public class ShipmentSamedayResponse
    {
        /// <summary>
        /// Wraps a single shipment; reaching the first consignment number of a ShipmentResponse
        /// takes response.ShipmentSameday[0].Shipment.consignmentNo, and each step of that path can
        /// be null.
        /// </summary>
        public ShipmentSameday Shipment { get; set; }
    }

    public class ShipmentResponse
    {
        /// <summary>
        /// Named ShipmentSameday but holds ShipmentSamedayResponse wrappers, not ShipmentSameday
        /// objects directly.
        /// </summary>
        public List<ShipmentSamedayResponse> ShipmentSameday { get; set; }
        /// <summary>
        /// One batch time for the whole list; it is a non-nullable DateTime and defaults to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime printBatchDate { get; set; }
    }

    #region UC-EDC
    /// <summary>
    /// Same eleven members as UpdateEDCRabbitRq and GetDataEDCRabbitRs, yet each is a separate
    /// type, so one can't be passed where another is expected without copying each field.
    /// </summary>
    public class SaveEDCRabbitRq
    {
        public string branchId { get; set; }
        public int requestId { get; set; }
        public string requestBy { get; set; }
        public Double amount { get; set; }
        public string requestType { get; set; }
        /// <summary>
        /// processed defaults to false and processedDate to null, so a newly built request reads as
        /// not processed until both are set.
        /// </summary>
        public bool processed { get; set; }
        public DateTime? processedDate { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public string traceId { get; set; }
        public string rabbitCardNo { get; set; }
    }

    public class SaveEDCRabbitRs
    {
        public string branchId { get; set; }
        public int requestId { get; set; }
        public string requestBy { get; set; }
        public Double amount { get; set; }
        public string requestType { get; set; }
        /// <summary>
        /// processed is a string here, unlike the bool on the request types, so reading it needs a
        /// text comparison or a parse.
        /// </summary>
        public string processed { get; set; }
        public DateTime? processedDate { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public string traceId { get; set; }
        public string rabbitCardNo { get; set; }
    }

    public class UpdateEDCRabbitRq
    {
        public string branchId { get; set; }
        public int requestId { get; set; }
        public string requestBy { get; set; }
        public Double amount { get; set; }
        public string requestType { get; set; }
        public bool processed { get; set; }
        public DateTime? processedDate { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public string traceId { get; set; }
        public string rabbitCardNo { get; set; }
    }

    public class UpdateEDCRabbitRs
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    public class GetDataEDCRabbitRs
    {
        public string branchId { get; set; }
        public int requestId { get; set; }
        public string requestBy { get; set; }
        public Double amount { get; set; }
        public string requestType { get; set; }
        public bool processed { get; set; }
        public DateTime? processedDate { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public string traceId { get; set; }
        public string rabbitCardNo { get; set; }
    }

    /// <summary>
    /// Holds one transaction record for a request; it shares requestId and branchId with the
    /// request types, but the objects hold no reference to each other, so any match is by value.
    /// </summary>
    public class SaveEDCRabbitTransactionRq
    {
        /// <summary>
        /// tranNo and requestId are ints that default to 0 when not set.
        /// </summary>
        public int tranNo { get; set; }
        public int requestId { get; set; }
        public string branchId { get; set; }
        public string statusId { get; set; }
        public string responseText { get; set; }
        public string cardType { get; set; }
        public string cardNumber { get; set; }
        public string invoiceNumber { get; set; }
        public Double amount { get; set; }
        public string terminalId { get; set; }
        public string merchantNameAddress { get; set; }
        public string refNo { get; set; }
        public string approvalCode { get; set; }
        /// <summary>
        /// createdDate, processedDate and transactionDate are nullable and stay null until set,
        /// while processed defaults to false.
        /// </summary>
        public DateTime? createdDate { get; set; }
        public bool processed { get; set; }
        public DateTime? processedDate { get; set; }
        public string edcType { get; set; }
        public string hostRespMessage { get; set; }
        public string rabbitReceiptNo { get; set; }
        public string merchantId { get; set; }
        public string readerId { get; set; }
        public string traceId { get; set; }
        public string rabbitCardNo { get; set; }
        /// <summary>
        /// A non-nullable Double, so an unset balance reads as 0.
        /// </summary>
        public Double balance { get; set; }
        public DateTime? transactionDate { get; set; }
    }

    public class SaveEDCRabbitTransactionRs
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    /// <summary>
    /// Carries a subset of the transaction fields under the same names, such as statusId,
    /// cardNumber and traceId, plus transactionId and confirmCode from the request types.
    /// </summary>
    public class GetEDCRabbitCheckRs
    {
        public int requestId { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public Double amount { get; set; }
        public string statusId { get; set; }
        public string cardType { get; set; }
        public string cardNumber { get; set; }
        public string invoiceNumber { get; set; }
        public string terminalId { get; set; }
        public string merchantId { get; set; }
        public string traceId { get; set; }
        public string readerId { get; set; }
        public DateTime? transactionDate { get; set; }
    }

    #endregion

    #region ExportFile
    /// <summary>
    /// Wraps the export rows; shipmentDetail is null until assigned.
    /// </summary>
    public class GetExportDataRs
    {
        public List<GetExportDataShipmentDetail> shipmentDetail { get; set; }
    }

    public class GetExportDataShipmentDetail
    {
        /// <summary>
        /// An int defaulting to 0; nothing here numbers rows, so its values are whatever the
        /// producer set.
        /// </summary>
        public int row { get; set; }
        public string consignmentNo { get; set; }
        public string shipmentDate { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress1 { get; set; }
        public string recipientPostalCode { get; set; }
        public string senderName { get; set; }
        public int qty { get; set; }
        public double weight { get; set; }
        public string serviceCode { get; set; }
        /// <summary>
        /// amount and totalDiscount are separate doubles; no net figure is derived from them here.
        /// </summary>
        public double amount { get; set; }
        public double totalDiscount { get; set; }
    }
    #endregion

    #region FlieExportMDE
    /// <summary>
    /// Holds one consignment line for the export, all as strings except codAmount, which is a
    /// Double.
    /// </summary>
    public class ExportFileMDEConsignment
    {
        public string bookingNo { get; set; }
        public string consignmentNo { get; set; }
        public string refNo { get; set; }
        public string payerId { get; set; }
        public string payerName { get; set; }
        public string payerAddress1 { get; set; }
        public string payerAddress2 { get; set; }
        public string payerZipcode { get; set; }
        public string payerTelephone { get; set; }
        public string payerFax { get; set; }
        public string paymentMode { get; set; }
        public string senderAddress1 { get; set; }
        public string senderAddress2 { get; set; }
        public string senderZipcode { get; set; }
        public string senderFax { get; set; }
        public string recipientAddress1 { get; set; }
        public string recipientAddress2 { get; set; }
        public string recipientZipcode { get; set; }
        public string recipientFax { get; set; }
        public string serviceCode { get; set; }
        /// <summary>
        /// A string here, although ShipmentSameday.declareValue is a double; converting depends on
        /// culture, since 1234.5 becomes "1234,5" under a culture that uses a comma as the decimal
        /// separator.
        /// </summary>
        public string declareValue { get; set; }
        public string paymentType { get; set; }
        public string commodityCode { get; set; }
        public string remark { get; set; }
        public Double codAmount { get; set; }
        public string returnPodHc { get; set; }
        public string returnInvoiceHc { get; set; }
    }

    public class ExportFileMDEPackage
    {
        /// <summary>
        /// Each package row repeats its consignmentNo; mpsCode and pkgQty are ints that default to
        /// 0.
        /// </summary>
        public string consignmentNo { get; set; }
        public int mpsCode { get; set; }
        public Double pkgLlength { get; set; }
        public Double pkgBreadthHeight { get; set; }
        public Double pkgWeight { get; set; }
        public int pkgQty { get; set; }
    }

    /// <summary>
    /// Per-consignment summary row; totalPkg, totalWeight and cbm are stored values, not derived
    /// here from the package rows.
    /// </summary>
    public class ExportFileMDESwbFile
    {
        public string consignmentNo { get; set; }
        public string recipientZipcode { get; set; }
        public string serviceCode { get; set; }
        public int totalPkg { get; set; }
        public Double totalWeight { get; set; }
        public double cbm { get; set; }
    }

    public class ExportFileMDERs
    {
        /// <summary>
        /// Set separately from consignment, and nothing keeps it equal to consignment.Count; for
        /// example it can read 5 while the list holds 4 entries or is null.
        /// </summary>
        public int totalCon { get; set; }
        public List<ExportFileMDEConsignment> consignment { get; set; }
        public List<ExportFileMDEPackage> package { get; set; }
        public List<ExportFileMDESwbFile> swbFile { get; set; }
    }

    #endregion

    #region Print SLC
    /// <summary>
    /// Gathers sender, recipient and package list as nested objects, each null until assigned, so
    /// code reading a PrintLicensePlate must check sender, recipient and packageDetail before
    /// touching their members.
    /// </summary>
    public class PrintLicensePlate
    {
        public string shipmentType { get; set; }
        public int shipmentPriority { get; set; }
        public string productCode { get; set; }
        public Int32 productItemId { get; set; }
        public string sopDate { get; set; }
        /// <summary>
        /// A decimal here, unlike ShipmentSameday.codAmount, which is a double; assigning that
        /// double to this property needs an explicit cast.
        /// </summary>
        public Decimal codAmount { get; set; }
        public Sender sender { get; set; }
        public Recipient recipient { get; set; }
        public List<packageDetail> packageDetail { get; set; }
    }

    /// <summary>
    /// Holds only a name and two mobile numbers; it has no address members.
    /// </summary>
    public class Sender
    {
        public string senderName { get; set; }
        public string senderMobile1 { get; set; }
        public string senderMobile2 { get; set; }
    }

    public class Recipient
    {
       public string recipientName { get; set; }
        public string recipientMobile1 { get; set; }
        public string recipientMobile2 { get; set; }
        public string recipientTelephone { get; set; }
        public string recipientAddress1 { get; set; }
        public string recipientAddress2 { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientAmphur { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
    }

    /// <summary>
    /// A lowercase type distinct from PackageDetails; PrintLicensePlate.packageDetail holds a list
    /// of it.
    /// </summary>
    public class packageDetail
    {
        public string consignmentNo { get; set; }
        public Int32 pkgNo { get; set; }
        public string deliveryRoute { get; set; }
        public string serviceCode { get; set; }
        public string linehualRoute { get; set; }
        public double weight { get; set; }
        public string boxSize { get; set; }
        /// <summary>
        /// dimWeight is a string while weight is a double and chargeableWeight a nullable decimal,
        /// so comparing them needs a parse and conversions.
        /// </summary>
        public string dimWeight { get; set; }
        public string estDelDate { get; set; }
        public Nullable<System.DateTime> createdDate { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string regionZone { get; set; }
        public string priceSchemeId { get; set; }
        /// <summary>
        /// Unlike the double dimensions on PackageDetails, these are nullable ints: an unmeasured
        /// side is null rather than 0, and a measure of 12.5 can't be held exactly.
        /// </summary>
        public Nullable<Int32> width { get; set; }
        public Nullable<Int32> length { get; set; }
        public Nullable<Int32> height { get; set; }
        public Nullable<decimal> paidByRecipientFee { get; set; }
        public Nullable<decimal> chargeableWeight { get; set; }
    }
    #endregion
}
