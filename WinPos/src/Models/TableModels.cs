/*
 * Table row classes for shipments, packages, cut-off entries, batches, drop receipts and receipts,
 * with no behaviour of their own. The classes share key fields such as Consignment_No, BatchNo,
 * DropReceiptNo and ReceiptNo, which are the only link between them here, and nothing in these
 * classes checks that the values match. Newtonsoft.Json maps each property to a JSON key with the
 * same name, unless a JsonProperty attribute gives the key, so one type's keys can mix PascalCase,
 * snake_case and explicit names. Many numeric values are strings and must be parsed before
 * arithmetic.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    //========== Shipment ==========
    public class TbShipment
    {
        /// <summary>
        /// Consignment_No also appears on TbShipmentVas, TbPackageDetail and TbCutOffDetail.
        /// </summary>
        public string Consignment_No { get; set; }
        public string Recipient_Mobile1 { get; set; }
        public string Recipient_Mobile2 { get; set; }
        public string Recipient_Telephone { get; set; }
        public string Recipient_Name { get; set; }
        public string Recipient_ContactPerson { get; set; }
        public string Recipient_Email { get; set; }
        public string Recipient_Address { get; set; }
        public string Recipient_Village { get; set; }
        public string Recipient_Moo { get; set; }
        public string Recipient_Soi { get; set; }
        public string Recipient_Road { get; set; }
        public string Recipient_District { get; set; }
        public string Recipient_Amphur { get; set; }
        public string Recipient_Province { get; set; }
        public string Recipient_PostalCode { get; set; }
        public string Recipient_PostalCodeID { get; set; }
        public string Sender_Mobile1 { get; set; }
        public string Sender_Mobile2 { get; set; }
        public string Sender_Telephone { get; set; }
        public string Sender_Name { get; set; }
        /// <summary>
        /// Weight, Surcharge, VasSurcharge, QTY, TotalDiscount, declare_value, cod_amount and
        /// total_vat are strings. They serialize as JSON strings, and arithmetic needs a parse
        /// first. decimal.Parse uses the current culture, so "1.5" parses as 1.5 only where the
        /// decimal separator is a dot; an empty string throws FormatException, and null throws
        /// ArgumentNullException.
        /// </summary>
        public string Weight { get; set; }
        public string Surcharge { get; set; }
        public string VasSurcharge { get; set; }
        public string Created_By { get; set; }
        /// <summary>
        /// The DateTime fields here are nullable, so a missing or null date stays null.
        /// </summary>
        public DateTime? Created_Date { get; set; }
        public string BranchID { get; set; }
        public string Service_Code { get; set; }
        public string ReceiptNo { get; set; }
        public string Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public string HostName { get; set; }
        public string CustType { get; set; }
        public string QTY { get; set; }
        public string TotalDiscount { get; set; }
        public string Remark { get; set; }
        public string IDCard { get; set; }
        public string PassportNo { get; set; }
        public string route_code { get; set; }
        public string linehual_route { get; set; }
        public string lp_printed { get; set; }
        public string is_mde { get; set; }
        public string declare_value { get; set; }
        public string cod_amount { get; set; }
        public string cod_account_id { get; set; }
        public string total_vat { get; set; }
        public string seal_no { get; set; }
        public string sat_del { get; set; }
        public string BSD_Shipment { get; set; }
        public string Sender_Email { get; set; }
        public string MemberID { get; set; }
        public string LP_Reprint { get; set; }
        public string is_pkg_std { get; set; }
        public string CMS_OrderNo { get; set; }
        public DateTime? Pickup_Date { get; set; }
        public string ReceiptStaff { get; set; }
        public DateTime? Last_Updated { get; set; }
        public string Updated_By { get; set; }
        public string ShipmentType { get; set; }
        public string Sender_Product { get; set; }
        public string Recipient_Gender { get; set; }
        public string SamplePkg { get; set; }
        public string Real_SenderName { get; set; }
        public string ParcelSize { get; set; }
        public string SCL_Location { get; set; }
        public string CODAccountGroup { get; set; }
        /// <summary>
        /// MinCoverage is a plain double and shipment_priority a plain int, so a missing key reads
        /// as 0 and a JSON null throws.
        /// </summary>
        public double MinCoverage { get; set; }
        public string CODSurchargePercentage { get; set; }
        public int shipment_priority { get; set; }
        public string product_code { get; set; }
        public string product_description { get; set; }
        public int? product_item_id { get; set; }
        public string product_item_remark { get; set; }
        /// <summary>
        /// QTY_RAS is a nullable int, while QTY above is a string, so the two counts are read and
        /// compared in different ways.
        /// </summary>
        public int? QTY_RAS { get; set; }

        /// <summary>
        /// The JsonProperty names fix the JSON keys, so EstDelDate reads and writes est_del_date.
        /// Renaming the C# property does not change the key.
        /// </summary>
        [JsonProperty("est_del_date")]
        public DateTime? EstDelDate { get; set; }
        
        /// <summary>
        /// Serializes under batch_type, the same key TbBatchHead uses for its batch_type property.
        /// </summary>
        [JsonProperty("batch_type")]
        public string BatchType { get; set; }

        [JsonProperty("taxinvoice_no")]
        public string TaxinvoiceNo { get; set; }

        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }

        public string PromotionCode { get; set; }
        public string PromotionProfile { get; set; }
        /// <summary>
        /// Nullable decimal, unlike the string amounts above, so it can be summed without parsing
        /// but needs a null check.
        /// </summary>
        public decimal? PromotionDiscountAmount { get; set; }
        public string PromotionPurpose { get; set; }
        public string PromotionName { get; set; }
        public string PromotionExpirationLabel { get; set; }
        public string PromotionNote { get; set; }
        /// <summary>
        /// Starts at 0 through its initializer, so an object built in code or read from JSON
        /// without this key holds 0, while an explicit JSON null replaces it with null.
        /// </summary>
        public double? Total_DiscountRAS { get; set; } = 0;
        /// <summary>
        /// Serializes under courier_sale_id.
        /// </summary>
        [JsonProperty("courier_sale_id")]
        public string CourierSaleId { get; set; }
    }

    /// <summary>
    /// One value-added service line per shipment. Amount, QTY and VatAmount are strings and must be
    /// parsed before use in totals.
    /// </summary>
    public class TbShipmentVas
    {
        public string Consignment_No { get; set; }
        public string VASID { get; set; }
        public string VASDescription { get; set; }
        public string Amount { get; set; }
        public string QTY { get; set; }
        public string VatAmount { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// One package of a consignment, numbered by the string Pkg_No, so "10" sorts before "2" when
    /// ordered as text.
    /// </summary>
    public class TbPackageDetail
    {
        public string Consignment_No { get; set; }
        public string Pkg_No { get; set; }
        public string PackageType { get; set; }
        /// <summary>
        /// Weight, DimWt, Surcharge, Discount and PackageSurcharge are strings and need parsing
        /// before arithmetic.
        /// </summary>
        public string Weight { get; set; }
        public string Packaging { get; set; }
        public string DimWt { get; set; }
        public string Surcharge { get; set; }
        public string Discount { get; set; }
        public string PackageSurcharge { get; set; }
        public string BatchNo { get; set; }
        public DateTime? ScanPupDate { get; set; }
        public string SubPackageType { get; set; }
        public string Size { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string SamplePkg { get; set; }
        public string PriceSchemeID { get; set; }
        /// <summary>
        /// The sizes are nullable ints, while CBM and Factor are nullable decimals. Length *
        /// Breadth * Height stays int?, and in the default unchecked context it wraps when the
        /// result passes int.MaxValue; for example, 2000 * 2000 * 2000 is 8,000,000,000, which is
        /// larger than 2,147,483,647.
        /// </summary>
        public int? Breadth { get; set; }
        public int? Length { get; set; }
        public int? Height { get; set; }
        public int? ChargeableWeight { get; set; }
        public decimal? CBM { get; set; }
        public decimal? Factor { get; set; }
        /// <summary>
        /// Serializes under paid_by_recipient_fee and is kept as a string.
        /// </summary>
        [JsonProperty("paid_by_recipient_fee")]
        public string PaidByRecipientFee { get; set; }
        /// <summary>
        /// Only GoodsQty is numeric; GoodsProductPrice is a string and needs parsing.
        /// </summary>
        public string GoodsType { get; set; }
        public string GoodsTypeDetail { get; set; }
        public string GoodsProductName { get; set; }
        public string GoodsProductPrice { get; set; }
        public int? GoodsQty { get; set; }
        public string GoodsUnit { get; set; }
        public string GoodsColor { get; set; }
    }

    //========== CutOff ==========
    public class TbCutOffDetail
    {
        /// <summary>
        /// One cut-off scan entry per consignment and job. ScannedPup and Exported are strings, so
        /// checks on them compare text.
        /// </summary>
        public string Consignment_No { get; set; }
        public string JobID { get; set; }
        public string ScannedPup { get; set; }
        public DateTime? ScannedTime { get; set; }
        public string Exported { get; set; }
        /// <summary>
        /// Nullable, so an entry with no export date keeps null.
        /// </summary>
        public DateTime? ExportedDate { get; set; }
        public string BatchNo { get; set; }
    }

    //========== Batch ==========
    public class TbBatchHead
    {
        /// <summary>
        /// Batch header. TotalShipment, TotalWeigh and TotalAmount are strings and are not computed
        /// from package or cut-off rows here.
        /// </summary>
        public string BatchNo { get; set; }
        public DateTime? BatchDate { get; set; }
        public string TotalShipment { get; set; }
        public string TotalWeigh { get; set; }
        public string TotalAmount { get; set; }
        public string Created_By { get; set; }
        public string TruckID { get; set; }
        public string DriverID { get; set; }
        public string DriverName { get; set; }
        public string RouteCode { get; set; }
        public string batch_type { get; set; }
        public string Booking_No { get; set; }
        /// <summary>
        /// Nullable, so a batch with no print date keeps null.
        /// </summary>
        public DateTime? PrintBatchDate { get; set; }
    }

    //========== Drop Receipt ==========
    public class TbDropReceiptHead
    {
        /// <summary>
        /// Every key of the drop receipt header comes from a JsonProperty attribute. TranNo is a
        /// plain int here, so a missing key gives 0 and a JSON null throws, whereas TbReceiptHead
        /// keeps TranNo as a string.
        /// </summary>
        [JsonProperty("tran_no")]
        public int TranNo { get; set; }

        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }

        [JsonProperty("drop_receipt_date")]
        public DateTime? DropReceiptDate { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("branch_name")]
        public string BranchName { get; set; }

        [JsonProperty("company_name")]
        public string CompanyName { get; set; }

        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        [JsonProperty("tax_id")]
        public string TaxId { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("user_name")]
        public string Username { get; set; }

        /// <summary>
        /// The money totals are nullable decimals, so sums need null handling. LINQ Sum over
        /// decimal? values skips nulls.
        /// </summary>
        [JsonProperty("total_amount")]
        public decimal? TotalAmount { get; set; }

        [JsonProperty("total_discount")]
        public decimal? TotalDiscount { get; set; }

        [JsonProperty("total_vat")]
        public decimal? TotalVat { get; set; }

        [JsonProperty("cust_telephone")]
        public string CustTelephone { get; set; }

        [JsonProperty("cust_name")]
        public string CustName { get; set; }

        /// <summary>
        /// Nullable bool, so it has three states. Canceled == true is false for both null and
        /// false, which is why null is not read as canceled.
        /// </summary>
        [JsonProperty("canceled")]
        public bool? Canceled { get; set; }

        [JsonProperty("canceled_remark")]
        public string CanceledRemark { get; set; }

        [JsonProperty("canceled_by")]
        public string CanceledBy { get; set; }

        [JsonProperty("canceled_date")]
        public DateTime? CanceledDate { get; set; }

        [JsonProperty("ref_no")]
        public string RefNo { get; set; }

        [JsonProperty("hostname")]
        public string Hostname { get; set; }

        /// <summary>
        /// A nullable bool here, while TbReceiptHead keeps Cutoff as a string.
        /// </summary>
        [JsonProperty("cutoff")]
        public bool? Cutoff { get; set; }
       
        [JsonProperty("drop_receipt_type")]
        public string DropReceiptType { get; set; }

        /// <summary>
        /// Nullable decimal, like the other totals on this header.
        /// </summary>
        [JsonProperty("total_received")]
        public decimal? TotalReceived { get; set; }

        [JsonProperty("received_type")]
        public string ReceivedType { get; set; }

        [JsonProperty("payment_gw_tran_no")]
        public string PaymentGWTranNo { get; set; }

        [JsonProperty("edc_approved_code")]
        public string EdcApprovedCode { get; set; }

        [JsonProperty("edc_ref_no")]
        public string EdcRefNo { get; set; }

    }

    /// <summary>
    /// One line of a drop receipt, tied to its header only by the shared DropReceiptNo string.
    /// </summary>
    public class TbDropReceiptDetail
    {
        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }
        /// <summary>
        /// ItemNo is the only plain value type here, so a missing key gives 0, and a JSON null
        /// throws.
        /// </summary>
        [JsonProperty("item_no")]
        public int ItemNo { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("amount")]
        public decimal? Amount { get; set; }
        [JsonProperty("product_id")]
        public string ProductId { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("vat_amount")]
        public decimal? VatAmount { get; set; }
        [JsonProperty("qty")]
        public int? Qty { get; set; }
        /// <summary>
        /// Binds to the key exactly as spelled in the attribute, with case ignored when reading.
        /// </summary>
        [JsonProperty("taxble")]
        public bool? Taxble { get; set; }
        [JsonProperty("discount")]
        public decimal? Discount { get; set; }
    }

    //========== Receipt ==========
    public class TbReceiptHead
    {
        /// <summary>
        /// Receipt header. Unlike TbDropReceiptHead, it has no JsonProperty attributes, so its keys
        /// are the property names as written. TranNo and the amount fields are strings here.
        /// </summary>
        public string TranNo { get; set; }
        public string ReceiptNo { get; set; }
        public string CompanyName { get; set; }
        public string BranchID { get; set; }
        public string BranchName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string PostalCode { get; set; }
        public string Telephone { get; set; }
        public string TaxID { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public DateTime? ReceiptDate { get; set; }
        /// <summary>
        /// TotalAmount, TotalReceivedCash, TotalReceivedCreditCard, DiscountAmount and total_vat
        /// are strings, so checking that cash plus card equals the total needs parsing first.
        /// </summary>
        public string TotalAmount { get; set; }
        public string TotalReceivedCash { get; set; }
        public string TotalReceivedCreditCard { get; set; }
        public DateTime? PrintedDate { get; set; }
        /// <summary>
        /// IsFullReceipt and canceled are plain bools, so a missing key reads as false and a JSON
        /// null throws.
        /// </summary>
        public bool IsFullReceipt { get; set; }
        public string Cust_Telephone { get; set; }
        public string Cust_Name { get; set; }
        public string Cust_Address { get; set; }
        public string Cust_PostalCode { get; set; }
        public string Cust_District { get; set; }
        public string Cust_Amphur { get; set; }
        public string Cust_Province { get; set; }
        public string DiscountAmount { get; set; }
        public string MemberID { get; set; }
        public bool canceled { get; set; }
        public string canceled_remark { get; set; }
        public string canceled_by { get; set; }
        public DateTime? canceled_date { get; set; }
        public string ReceivedType { get; set; }
        public string total_vat { get; set; }
        public string Cust_TaxID { get; set; }
        public string TaxInvoiceNo { get; set; }
        /// <summary>
        /// Kept as a string rather than a bool, so checks compare text.
        /// </summary>
        public string Cust_IsHQ { get; set; }
        public string Cust_BranchName { get; set; }
        public string promotion_code { get; set; }
        public string payment_gw_trans_no { get; set; }
        /// <summary>
        /// printed_times is a string count and has to be parsed before it can be incremented.
        /// </summary>
        public string printed_times { get; set; }
        public string HostName { get; set; }
        public string ReceiptStaff { get; set; }
        public string Cutoff { get; set; }
        public string discount_profile { get; set; }
    }

    /// <summary>
    /// One line of a receipt, tied to its header by ReceiptNo. Every value is a string except
    /// PromotionDiscountAmount.
    /// </summary>
    public class TbReceiptDetail
    {
        public string ReceiptNo { get; set; }
        public string ItemNo { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
        public string ProductID { get; set; }
        public string Consignment_No { get; set; }
        public string vat_amount { get; set; }
        public string qty { get; set; }
        public string taxable { get; set; }
        public string discount { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionProfile { get; set; }
        /// <summary>
        /// Nullable decimal, matching the same-named field on TbShipment, while this line's Amount
        /// and discount stay strings.
        /// </summary>
        public decimal? PromotionDiscountAmount { get; set; }
    }
}
