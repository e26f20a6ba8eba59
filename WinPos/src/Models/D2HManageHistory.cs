/*
 * Defines data shapes with no logic of their own. Most are JSON bodies read and written by
 * Newtonsoft.Json, where each JsonProperty string sets the wire name: renaming a C# property is
 * harmless, but editing the attribute changes the contract. A few plain classes carry no
 * attributes, so their JSON names follow the property names and serializer settings. Each of the
 * four master types has a list wrapper and a single-object wrapper read from the same key. Two
 * classes inherit (D2HCod from D2HCodScan, D2HScanItemResponseModel from D2HScanItem), so the
 * derived JSON also holds every base key.
 */
using Newtonsoft.Json;
using System;
using WinPos.Models.CMS;
using System.Collections.Generic;
using static WinPos.Models.D2HScanItemResponseModel;

namespace WinPos.Models
{
    /// <summary>
    /// Nullable members read as null when their key is absent or null. The int and double members
    /// fall back to 0 when absent, and Newtonsoft throws a JsonSerializationException if the JSON
    /// gives null for them.
    /// </summary>
    public class D2HTbPackageDetail
    {
        [JsonProperty("branch_id")]
        public string? BranchId { get; set; }
        [JsonProperty("consignment_no")]
        public string? ConsignmentNo { get; set; }
        [JsonProperty("package_no")]
        public int PackageNo { get; set; }
        [JsonProperty("package_type")]
        public string? PackageType { get; set; }
        [JsonProperty("weight")]
        public double? Weight { get; set; }
        [JsonProperty("packaging")]
        public bool? Packaging { get; set; }
        /// <summary>
        /// dim_weight is text while weight is a double, so any arithmetic on it needs a parse
        /// first.
        /// </summary>
        [JsonProperty("dim_weight")]
        public string? DimWeight { get; set; }
        [JsonProperty("surcharge")]
        public decimal? Surcharge { get; set; }
        [JsonProperty("discount")]
        public decimal? Discount { get; set; }
        [JsonProperty("package_surcharge")]
        public decimal? PackageSurcharge { get; set; }
        [JsonProperty("batch_no")]
        public string? BatchNo { get; set; }
        [JsonProperty("scan_pup_date")]
        public DateTime? ScanPupDate { get; set; }
        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }
        [JsonProperty("price_scheme_id")]
        public string? PriceSchemeId { get; set; }
        [JsonProperty("bag_no")]
        public string? BagNo { get; set; }
        /// <summary>
        /// Width, length and height are plain ints, so a missing value reads as 0 and can't be told
        /// apart from a real 0. D2HScanQR holds the same three as int?.
        /// </summary>
        [JsonProperty("width")]
        public int Width { get; set; }
        [JsonProperty("length")]
        public int Length { get; set; }
        [JsonProperty("height")]
        public int Height { get; set; }
        /// <summary>
        /// The key keeps a capital W. Newtonsoft writes it exactly so. On reading it tries an exact
        /// match and then a case-insensitive one, so chargeable_weight still binds.
        /// </summary>
        [JsonProperty("chargeable_Weight")]
        public double ChargeableWeight { get; set; }
    }

    /// <summary>
    /// Uses D2HScanItemResponseModel, so unlike D2HScanResponse this wrapper also keeps the id key.
    /// </summary>
    public class D2HSaveScanResponse
    {
        [JsonProperty("d2h_scan_item")]
        public D2HScanItemResponseModel? D2HScanItem { get; set; }
    }

    // D2H Master
    public class D2HCostTypeResponse
    {
        /// <summary>
        /// D2HCostTypeSaveResponse reads the same d2h_cost_type key as one object. Reading an array
        /// into that class, or an object into this list, fails, so pick the wrapper that matches
        /// the payload.
        /// </summary>
        [JsonProperty("d2h_cost_type")]
        public List<D2HCostTypeModel>? D2HCostTypes { get; set; }
    }

    public class D2HCostTypeSaveResponse
    {
        [JsonProperty("d2h_cost_type")]
        public D2HCostTypeModel? D2HCostType { get; set; }
    }

    // D2H Master
    public class D2HCodTypeResponse
    {
        /// <summary>
        /// Reads the cod type list from d2h_status, the same key D2HStatusResponse reads. Which
        /// model the payload becomes depends only on the wrapper class the caller deserializes
        /// into.
        /// </summary>
        [JsonProperty("d2h_status")]
        public List<D2HCodTypeModel>? D2HCodTypes { get; set; }
    }

    public class D2HCodTypeSaveResponse
    {
        /// <summary>
        /// Single-object form of the cod type, again read from d2h_status.
        /// </summary>
        [JsonProperty("d2h_status")]
        public D2HCodTypeModel? D2HCodType { get; set; }
    }

    // D2H Master
    public class D2HPriceZoneResponse
    {
        /// <summary>
        /// D2HPriceZoneSaveResponse below reads a single zone from this same key.
        /// </summary>
        [JsonProperty("d2h_price_zone")]
        public List<D2HPriceZoneModel>? D2HPriceZones { get; set; }
    }

    public class D2HPriceZoneSaveResponse
    {
        [JsonProperty("d2h_price_zone")]
        public D2HPriceZoneModel? D2HPriceZone { get; set; }
    }

    // D2H Master
    public class D2HStatusResponse
    {
        [JsonProperty("d2h_status")]
        public List<D2HStatusModel>? D2HStatuses { get; set; }
    }

    public class D2HStatusSaveResponse
    {
        [JsonProperty("d2h_status")]
        public D2HStatusModel? D2HStatus { get; set; }
    }

    // Drop Receipt
    public class CancelDropReceiptRequest
    {
        [JsonProperty("branch_id")]
        public string? BranchId { get; set; }

        [JsonProperty("drop_receipt_no")]
        public string? DropReceiptNo { get; set; }

        [JsonProperty("canceled_by")]
        public string? CanceledBy { get; set; }

        /// <summary>
        /// Declared without ?, unlike the strings above, but it has no initializer. It stays null
        /// until set, and under default settings it is then written as null.
        /// </summary>
        [JsonProperty("canceled_remark")]
        public string CanceledRemark { get; set; }

        /// <summary>
        /// Non-nullable, so it is always written. If never assigned it carries DateTime's default
        /// value instead of being left out.
        /// </summary>
        [JsonProperty("canceled_date")]
        public DateTime DanceledDate { get; set; }
    }

    /// <summary>
    /// Every member is nullable, so nothing in this class forces any field to be set before
    /// sending.
    /// </summary>
    public class SaveDropReceiptRequest
    {
        [JsonProperty("branch_id")]
        public string? BranchId { get; set; }

        [JsonProperty("drop_receipt_type")]
        public string? DropReceiptType { get; set; }

        /// <summary>
        /// Being decimal?, an unset total goes out as null rather than 0.
        /// </summary>
        [JsonProperty("total_received")]
        public decimal? TotalReceived { get; set; }

        [JsonProperty("received_type")]
        public string? ReceivedType { get; set; }

        /// <summary>
        /// The gateway and EDC keys are independent fields. The class ties none of them to
        /// received_type, so any pairing is left to the caller.
        /// </summary>
        [JsonProperty("payment_gw_tran_no")]
        public string? PaymentGwTranNo { get; set; }

        [JsonProperty("edc_approved_code")]
        public string? EdcApprovedCode { get; set; }

        [JsonProperty("edc_ref_no")]
        public string? EdcRefNo { get; set; }

        [JsonProperty("user_id")]
        public string? UserId { get; set; }

        [JsonProperty("username")]
        public string? UserName { get; set; }

        [JsonProperty("counter_no")]
        public string? CounterNo { get; set; }

        [JsonProperty("hostname")]
        public string? Hostname { get; set; }

        /// <summary>
        /// Null and an empty list serialize differently, as null and [] respectively.
        /// </summary>
        [JsonProperty("consignment_list")]
        public List<string>? ConsignmentList { get; set; }
    }

    public class DropReceiptResponse
    {
        [JsonProperty("drop_receipt_list")]
        public List<DropReceiptModel>? DropReceipts { get; set; }
    }

    /// <summary>
    /// The members are non-nullable by declaration, but nothing enforces presence. Missing string
    /// or list keys leave null, and a missing drop_receipt_date leaves DateTime's default.
    /// </summary>
    public class SaveDropReceiptResponse
    {
        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }

        [JsonProperty("drop_receipt_date")]
        public DateTime DropReceiptDate { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("sender_mobile_1")]
        public string SenderMobile1 { get; set; }

        [JsonProperty("ref_no")]
        public string RefNo { get; set; }

        /// <summary>
        /// The line items come under shop_consignments, so binding depends on that key, not on the
        /// property name.
        /// </summary>
        [JsonProperty("shop_consignments")]
        public List<DropReceiptDetails> DropReceiptDetails { get; set; }

        /// <summary>
        /// Binds through consignment_info_to_telsavia. The property can be renamed freely, but the
        /// attribute string cannot.
        /// </summary>
        [JsonProperty("consignment_info_to_telsavia")]
        public List<ShopConsignmentModel> ConsingmentInfoToTELSAVIA { get; set; }
    }

    public class DropReceiptDetails
    {
        [JsonProperty("seq")]
        public int Seq { get; set; }
        [JsonProperty("item_no")]
        public string ItemNo { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Amount is a string here, unlike the decimal amounts in the coupon requests, so summing
        /// lines needs a parse.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }
    }

    // Coupon
    public class CouponModel
    {
        /// <summary>
        /// No JsonProperty attributes, so if serialized, the names follow the property names and
        /// serializer settings, not snake_case keys.
        /// </summary>
        public string SenderMobile { get; set; }
        public string FromProvince { get; set; }
        public string ToProvince { get; set; }
        public decimal Weight { get; set; }
    }

    public class POSUsePromotionRequest
    {
        [JsonProperty("receipt_no")]
        public string ReceiptNo { get; set; }
    }

    public class POSUseCouponRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }

        [JsonProperty("from_province")]
        public string FromProvince { get; set; }

        [JsonProperty("to_province")]
        public string ToProvince { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("redeem_empcode")]
        public string RedeemEmpCode { get; set; }

        /// <summary>
        /// Weight and amount are non-nullable decimals, so an unset value is sent as 0.
        /// </summary>
        [JsonProperty("weight")]
        public decimal Weight { get; set; }

        /// <summary>
        /// This key is camel case while dest_postcode is snake case. Serialization writes both
        /// exactly as given.
        /// </summary>
        [JsonProperty("srcPostcode")]
        public string SrcPostcode { get; set; }

        [JsonProperty("dest_postcode")]
        public string DestPostcode { get; set; }

        [JsonProperty("package_type")]
        public string PackageType { get; set; }

        [JsonProperty("branch_id")]
        public string BranchID { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }
    }

    public class POSUseCouponResponse
    {
        /// <summary>
        /// A missing is_valid reads as false, the same as an explicit false.
        /// POSIsValidCouponResponse has the identical shape.
        /// </summary>
        [JsonProperty("is_valid")]
        public bool IsValid { get; set; }
    }

    public class POSUseDiscountResponse
    {
        /// <summary>
        /// A missing is_success reads as false, so it can't be told apart from a reported failure.
        /// </summary>
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }

    public class POSUseDiscountRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("discount_code")]
        public string DiscountCode { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
    }

    public class POSIsValidCouponResponse
    {
        [JsonProperty("is_valid")]
        public bool IsValid { get; set; }
    }

    public class POSGetCouponListResponse
    {
        /// <summary>
        /// Declared as IList. When deserializing, Newtonsoft fills it with a List of the coupon
        /// type.
        /// </summary>
        [JsonProperty("coupons")]
        public IList<POSGetCouponListResponseCoupon> Coupons { get; set; }
        [JsonProperty("discount")]
        public POSGetCouponListResponseDiscount Discount { get; set; }
        [JsonProperty("page")]
        public POSGetCouponListResponsePage Page { get; set; }
    }

    public class POSGetCouponListResponseCoupon
    {
        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }
        [JsonProperty("discount_type")]
        public string DiscountType { get; set; }
        [JsonProperty("discount_value")]
        public decimal DiscountValue { get; set; }
        [JsonProperty("discount_label")]
        public string DiscountLabel { get; set; }
        [JsonProperty("expiration_label")]
        public string ExpirationLabel { get; set; }
        [JsonProperty("note")]
        public string Note { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("purpose")]
        public string Purpose { get; set; }
    }
    public class POSGetCouponListResponseDiscount
    {

        [JsonProperty("discount_code")]
        public string DiscountCode { get; set; }

        [JsonProperty("discount_name")]
        public string DiscountName { get; set; }

        [JsonProperty("discount_label")]
        public string DiscountLabel { get; set; }

        [JsonProperty("expiration_label")]
        public string ExpirationLabel { get; set; }

        [JsonProperty("discount_value")]
        public decimal DiscountValue { get; set; }
        /// <summary>
        /// Capitalized, unlike purpose on the coupon class. It is written as given, and on reading
        /// a lower-case purpose still binds through the case-insensitive fallback.
        /// </summary>
        [JsonProperty("Purpose")]
        public string Purpose { get; set; }

    }
    /// <summary>
    /// No paging arithmetic happens in these classes. Any page count from total_count and page_size
    /// is worked out by the caller.
    /// </summary>
    public class POSGetCouponListResponsePage
    {
        [JsonProperty("page_index")]
        public int PageIndex { get; set; }
        [JsonProperty("page_size")]
        public int PageSize { get; set; }
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }
    }
    /// <summary>
    /// Amount, Weight, PageIndex and PageSize are non-nullable and go out as 0 when unset. Every
    /// string and CreatedDate are nullable.
    /// </summary>
    public class POSGetCouponListRequest
    {
        [JsonProperty("sender_mobile")]
        public string? SenderMobile { get; set; }

        [JsonProperty("from_province")]
        public string? FromProvince { get; set; }

        [JsonProperty("to_province")]
        public string? ToProvince { get; set; }

        [JsonProperty("from_postal_code")]
        public string? FromPostalCode { get; set; }

        [JsonProperty("to_postal_code")]
        public string? ToPostalCode { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("weight")]
        public decimal Weight { get; set; }

        [JsonProperty("branch_id")]
        public string? BranchId { get; set; }

        [JsonProperty("package_type")]
        public string? PackageType { get; set; }

        [JsonProperty("user_type")]
        public string? UserType { get; set; }

        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty("page_index")]
        public int PageIndex { get; set; }

        [JsonProperty("page_size")]
        public int PageSize { get; set; }
    }
    /// <summary>
    /// Has the list request's filter fields without paging, plus redeem_code. Its strings are
    /// declared non-nullable but have no initializer.
    /// </summary>
    public class POSRedeemCouponRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("redeem_code")]
        public string RedeemCode { get; set; }

        [JsonProperty("from_province")]
        public string FromProvince { get; set; }

        [JsonProperty("to_province")]
        public string ToProvince { get; set; }

        [JsonProperty("from_postal_code")]
        public string FromPostalCode { get; set; }

        [JsonProperty("to_postal_code")]
        public string ToPostalCode { get; set; }

        [JsonProperty("weight")]
        public decimal Weight { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("package_type")]
        public string PackageType { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("user_type")]
        public string UserType { get; set; }

        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }
    }
    public class POSRedeemCouponResponse
    {
        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }

        /// <summary>
        /// Being decimal?, a null or absent discount reads as null instead of throwing.
        /// </summary>
        [JsonProperty("discount")]
        public decimal? Discount { get; set; }

        [JsonProperty("purpose")]
        public string Purpose { get; set; }
    }

    // D2H History Page
    public class D2HHistory
    {
        /// <summary>
        /// Has no JsonProperty attributes, so any JSON form of it uses these property names under
        /// default settings, not the snake_case keys used elsewhere.
        /// </summary>
        public string ConsignmentNo { get; set; }
        public string D2HNo { get; set; }
        public string BranchID { get; set; }
        public string SenderName { get; set; }
        public string SenderMobile { get; set; }
        public string RecipientName { get; set; }
        public string RecipientMobile { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientFullAddress { get; set; }
        public string RecipientPostalCode { get; set; }
        public string RecipientPostalCodeID { get; set; }
        public string ServiceCode { get; set; }
        public string DimWtPackageID { get; set; }
        public string SizeDesc { get; set; }
        public decimal Weight { get; set; }
        public string ReceiptNo { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public int Qty { get; set; }
        public string ReceiptType { get; set; }
        public decimal CODAmount { get; set; }
        public string CODAccountID { get; set; }
        /// <summary>
        /// TRANS, RAS and FUEL are separate charges with no stored total. Any sum is built from the
        /// three by the caller.
        /// </summary>
        public decimal TRANS { get; set; }
        public decimal RAS { get; set; }
        public decimal FUEL { get; set; }
        public string UserName { get; set; }
    }
    /// <summary>
    /// DateFrom and DateTo are strings, so their format and parsing belong to whoever reads them.
    /// No field here is required.
    /// </summary>
    public class D2HHistorySearch
    {
        public string BranchID { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string D2HNo { get; set; }
        public string SenderName { get; set; }
        public string SenderMobile { get; set; }
    }

    // D2H Payment
    public class D2HManageHeader
    {
        public DateTime CreateDate { get; set; }
        public string D2HNo { get; set; }
        public string Status { get; set; }
    }
    public class D2HPaymentPackage
    {
        /// <summary>
        /// ChargeableWeight is text here, while D2HTbPackageDetail and D2HScanQR hold it as a
        /// number.
        /// </summary>
        public string ChargeableWeight { get; set; }
        public string SizeDesc { get; set; }
        public int TotalQty { get; set; }
        public decimal TotalSurcharge { get; set; }
    }
    public class D2HPaymentSender
    {
        public DateTime CreateDate { get; set; }
        public string SenderMobile { get; set; }
        public string SenderName { get; set; }
        public int TotalBoxs { get; set; }
        public decimal TotalAmount { get; set; }
    }
    public class D2HPaymentVAS
    {
        public string VASID { get; set; }
        public decimal VASTotal { get; set; }
    }

    // D2H COD
    public class D2HCodScan
    {
        /// <summary>
        /// Base COD fields. Serializing a D2HCod writes these three keys together with its own
        /// four.
        /// </summary>
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("cod_account")]
        public string CODAccount { get; set; }

        [JsonProperty("cod_amount")]
        public decimal CODAmount { get; set; }
    }
    public class D2HCod : D2HCodScan
    {
        [JsonProperty("d2h_cod_type_id")]
        public int D2HCODTypeID { get; set; }

        [JsonProperty("cod_account_name")]
        public string CODAccountName { get; set; }

        [JsonProperty("cod_account_group")]
        public string CODAccountGroup { get; set; }

        /// <summary>
        /// Kept as decimal, so percentage math on it avoids binary floating-point rounding.
        /// </summary>
        [JsonProperty("cod_percent")]
        public decimal CODPercent { get; set; }
    }

    // D2H MDE
    public class D2HMde
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("sender_mobile_no")]
        public string SenderMobileNo { get; set; }

        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }

        [JsonProperty("recipient_mobile_no")]
        public string RecipientMobileNo { get; set; }

        [JsonProperty("recipient_address")]
        public string RecipientAddress { get; set; }

        /// <summary>
        /// The postal code id and priority are int?, so an absent key stays null rather than 0.
        /// </summary>
        [JsonProperty("recipient_postalcode_id")]
        public int? RecipientPostalCodeID { get; set; }

        [JsonProperty("shipment_priority")]
        public int? ShipmentPriority { get; set; }

    }

    // D2H
    public class D2HScanItem
    {
        /// <summary>
        /// ScanQRDateTime and PackageSeqNo are non-nullable, so missing keys leave DateTime's
        /// default and 0. ProductItemId is the only nullable number.
        /// </summary>
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; }

        [JsonProperty("scan_qr_value")]
        public string ScanQRValue { get; set; }

        [JsonProperty("scan_qr_datetime")]
        public DateTime ScanQRDateTime { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("package_seq_no")]
        public int PackageSeqNo { get; set; }

        [JsonProperty("full_label")]
        public bool FullLabel { get; set; }

        [JsonProperty("cod_account")]
        public string CODAccount { get; set; }

        [JsonProperty("cod_amount")]
        public decimal CODAmount { get; set; }

        /// <summary>
        /// Binds through cms_order_number, not a key spelled like the property.
        /// </summary>
        [JsonProperty("cms_order_number")]
        public string CMSOrderNo { get; set; }

        [JsonProperty("receipt_no")]
        public string ReceiptNo { get; set; }

        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("product_description")]
        public string ProductDescription { get; set; }

        [JsonProperty("product_item_id")]
        public int? ProductItemId { get; set; }

        [JsonProperty("product_item_remark")]
        public string ProductItemRemark { get; set; }
    }
    /// <summary>
    /// Adds the id key; every base key is serialized along with it.
    /// </summary>
    public class D2HScanItemResponseModel : D2HScanItem
    {
        [JsonProperty("id")]
        public int ID { get; set; }
    }

    /// <summary>
    /// [Required] is a DataAnnotations check and only runs when something validates the object.
    /// Newtonsoft ignores it, so a body without consignment_no still deserializes with null.
    /// </summary>
    public class D2HConsignment
    {
        [System.ComponentModel.DataAnnotations.Required]
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
    }

    public class D2HItem
    {
        [System.ComponentModel.DataAnnotations.Required]
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        /// <summary>
        /// On an int, [Required] can't fail because the value is never null. An absent
        /// package_seq_no arrives as 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [JsonProperty("package_seq_no")]
        public int PackageSeqNo { get; set; }
    }

    public class D2HScannedMember
    {
        public string MobileNo { get; set; }
        public string MemberName { get; set; }
        public string MemberID { get; set; }
        public string Tier { get; set; }
        public bool IsIndividual { get; set; }
        public bool IsRasRebate { get; set; }
        public string IndividualServiceCode { get; set; }
        public string CODAccountID { get; set; }
        public string CODType { get; set; }
        public string CODAccountName { get; set; }
        public string CODAccountGroup { get; set; }
        public decimal CODPercent { get; set; }
    }

    /// <summary>
    /// Success and FailCase are set independently. FailCase is a plain int, so comparing it with
    /// FailCaseList needs a cast.
    /// </summary>
    public class D2HScanQR
    {
        public string D2HNo { get; set; }
        public string ConsignmentNo { get; set; }
        public int PackageNo { get; set; }
        public int TotalPackage { get; set; }
        public string RouteCode { get; set; }
        public bool OldLabel { get; set; }
        public int D2HScanItemID { get; set; }
        public DateTime SIPDate { get; set; }
        public bool Success { get; set; }
        public int FailCase { get; set; }
        public string ServiceCode { get; set; }
        public string SenderMobile { get; set; }

        public decimal TRANS { get; set; }
        public decimal RAS { get; set; }
        public decimal FUEL { get; set; }
        public string PackageSize { get; set; }
        public string DimPackageSize { get; set; }
        public string RecipientName { get; set; }
        public double Weight { get; set; }
        /// <summary>
        /// Dimensions and chargeable weight are nullable here, so an unmeasured package is null
        /// rather than 0.
        /// </summary>
        public int? Width { get; set; }
        public int? Length { get; set; }
        public int? Height { get; set; }
        public double? ChargeableWeight { get; set; }
        public decimal CODAmount { get; set; }
        /// <summary>
        /// The values skip 2 and 5. A FailCase of 2 or 5 still casts to this enum without error, as
        /// an unnamed value.
        /// </summary>
        public enum FailCaseList { Other = 0, Consignment = 1, WaybillNo = 3, MDE = 4, COD = 6 }
    }

    public class D2HScanRequest
    {
        /// <summary>
        /// Carries no JsonRequired, so scan_qr_value may be absent and read as null.
        /// </summary>
        [JsonProperty("scan_qr_value")]
        public string ScanQRValue { get; set; }

        /// <summary>
        /// JsonRequired makes Newtonsoft throw on reading when d2h_no is missing or null, and on
        /// writing when it is null. The string.Empty initializer keeps a fresh instance writable.
        /// </summary>
        [JsonRequired]
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; } = string.Empty;

        [JsonRequired]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    /// <summary>
    /// Each of the four parts is optional and may be null, so check each before use. D2HScanItem
    /// here is the base type, so an id in the payload is dropped under default settings.
    /// </summary>
    public class D2HScanResponse
    {
        [JsonProperty("d2h_scan_item")]
        public D2HScanItem? D2HScanItem { get; set; }

        [JsonProperty("d2h_mde")]
        public D2HMde? D2HMde { get; set; }

        [JsonProperty("d2h_cod")]
        public D2HCodScan? D2HCODScan { get; set; }

        [JsonProperty("cms_api")]
        public ScanQRCodeDetails? CMSAPI { get; set; }
    }

    public class D2HSearchD2HNoList
    {
        public string D2HNo { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreateByName { get; set; }
    }
}
