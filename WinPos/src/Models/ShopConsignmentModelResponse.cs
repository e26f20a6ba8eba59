/*
 * BranchIdModel carries only a branch id, and ShopConsingmentsResponse wraps a list of
 * ShopConsignmentModel under "shop_consignments". Each consignment holds booking, sender,
 * recipient, routing, status, payment and COD fields, and nests its packages and VAS entries. Wire
 * keys are snake_case through Newtonsoft attributes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class BranchIdModel
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
    }
    public class ShopConsingmentsResponse
    {
        [JsonProperty("shop_consignments")]
        public List<ShopConsignmentModel> ShopConsingments { get; set; }
    }
    public class ShopConsignmentModel
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("consignment_ref_no")]
        public string ConsignmentRefNo { get; set; }

        /// <summary>
        /// Output writes the key with a capital T. On input, Newtonsoft's case-insensitive fallback
        /// also accepts "consignment_type".
        /// </summary>
        [JsonProperty("consignment_Type")]
        public string ConsignmentType { get; set; }

        [JsonProperty("shipment_type")]
        public string ShipmentType { get; set; }

        [JsonProperty("booking_no")]
        public string BookingNo { get; set; }

        /// <summary>
        /// MdeDateTime, BookingDate and EstDeliveryDate are kept as unparsed strings.
        /// StatusDatetime, by contrast, binds to DateTime?.
        /// </summary>
        [JsonProperty("mde_datetime")]
        public string MdeDateTime { get; set; }

        [JsonProperty("booking_date")]
        public string BookingDate { get; set; }

        [JsonProperty("price_scheme_id")]
        public string PriceSchemeId { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("sender_contact")]
        public string SenderContact { get; set; }

        [JsonProperty("sender_mobile1")]
        public string SenderMobile1 { get; set; }

        [JsonProperty("sender_address1")]
        public string SenderAddress1 { get; set; }

        [JsonProperty("sender_postal_code")]
        public string SenderPostalCode { get; set; }

        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }

        [JsonProperty("recipient_mobile1")]
        public string RecipientMobile1 { get; set; }

        [JsonProperty("recipient_address")]
        public string RecipientAddress { get; set; }

        [JsonProperty("recipient_district")]
        public string RecipientDistrict { get; set; }

        [JsonProperty("recipient_amphur")]
        public string RecipientAmphur { get; set; }

        [JsonProperty("recipient_province")]
        public string RecipientProvince { get; set; }

        [JsonProperty("recipient_postalcode")]
        public string RecipientPostalCode { get; set; }

        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        [JsonProperty("route_code")]
        public string RouteCode { get; set; }

        [JsonProperty("linehual_route")]
        public string LinehualRoute { get; set; }

        [JsonProperty("status_code")]
        public string StatusCode { get; set; }

        /// <summary>
        /// Status is a nullable number kept apart from the string StatusCode; a null Status means
        /// the value was absent.
        /// </summary>
        [JsonProperty("status")]
        public int? Status { get; set; }

        [JsonProperty("status_datetime")]
        public DateTime? StatusDatetime { get; set; }

        /// <summary>
        /// Nullable, so the value is true, false, or unknown.
        /// </summary>
        [JsonProperty("is_pkg_std")]
        public bool? IsPkgStd { get; set; }

        [JsonProperty("tax_invoice_no")]
        public string TaxInvoiceNo { get; set; }

        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }

        /// <summary>
        /// DeclareValue, MinCoverage, Surcharge, TotalPackage and CodAmount are non-nullable. A
        /// missing key leaves 0, and a JSON null makes Newtonsoft throw during deserialization.
        /// </summary>
        [JsonProperty("declare_value")]
        public decimal DeclareValue { get; set; }

        [JsonProperty("min_coverage")]
        public decimal MinCoverage { get; set; }

        [JsonProperty("receipt_no")]
        public string ReceiptNo { get; set; }

        [JsonProperty("surcharge")]
        public decimal Surcharge { get; set; }

        [JsonProperty("payer_name")]
        public string PayerName { get; set; }

        [JsonProperty("total_package")]
        public int TotalPackage { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("customer_name")]
        public string CustomerName { get; set; }

        [JsonProperty("customer_ref_no")]
        public string CustomerRefNo { get; set; }

        [JsonProperty("cod_account")]
        public string CodAccount { get; set; }

        [JsonProperty("cod_amount")]
        public decimal CodAmount { get; set; }

        [JsonProperty("cod_type")]
        public string CodType { get; set; }

        [JsonProperty("est_delivery_date")]
        public string EstDeliveryDate { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// Both lists are null when their key is absent, since neither has an initializer, so check
        /// before iterating.
        /// </summary>
        [JsonProperty("package_details")]
        public List<ShopPackageDetailModel> PackageDetails { get; set; }

        [JsonProperty("vas_details")]
        public List<ShopVasDetailModel> VasDetails { get; set; }

    }

    /// <summary>
    /// One package of a consignment, tied to it by ConsignmentNo and PackageNo. Sizes and weight
    /// are doubles while money fields are decimals, so mixing them in one calculation needs a
    /// conversion.
    /// </summary>
    public class ShopPackageDetailModel
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("package_no")]
        public int PackageNo { get; set; }

        [JsonProperty("size_id")]
        public string SizeId { get; set; }

        [JsonProperty("size_desc")]
        public string SizeDesc { get; set; }

        [JsonProperty("telsavia_package_id")]
        public string TelsaviaPackageId { get; set; }

        [JsonProperty("weight")]
        public double Weight { get; set; }

        [JsonProperty("length")]
        public double Length { get; set; }

        /// <summary>
        /// The JSON key is "breadth", not "width" as in the dimension and pricing models, so the
        /// property keeps that name.
        /// </summary>
        [JsonProperty("breadth")]
        public double Breadth { get; set; }

        [JsonProperty("height")]
        public double Height { get; set; }

        [JsonProperty("surcharge")]
        public decimal Surcharge { get; set; }

        [JsonProperty("discount")]
        public decimal Discount { get; set; }

        /// <summary>
        /// Nullable, so a package with no such fee gives null rather than 0, unlike the
        /// non-nullable Surcharge and Discount.
        /// </summary>
        [JsonProperty("paid_by_recipient_fee")]
        public decimal? PaidByRecipientFee { get; set; }
    }
}
