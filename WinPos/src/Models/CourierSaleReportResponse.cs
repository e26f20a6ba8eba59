/*
 * One row of a courier sale report as read from snake_case JSON: branch, receipt, consignment,
 * package, service and pricing details, plus amounts and audit fields. Many values, including No,
 * ReceiptDate and Weight, arrive as strings and are not parsed. ReceiptTotalAmount, Surcharge and
 * VasSurcharge are decimals, so money keeps exact values.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CourierSaleReportResponse
    {
        [JsonProperty("no")]
        public string No { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("courier_sale_id")]
        public string CourierSaleId { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("offline_channel")]
        public string OffLineChannel { get; set; }

        [JsonProperty("receipt_date")]
        public string ReceiptDate { get; set; }

        [JsonProperty("receipt_no")]
        public string ReceiptNo { get; set; }

        [JsonProperty("received_type")]
        public string ReceivedType { get; set; }

        [JsonProperty("receipt_total_amount")]
        public decimal ReceiptTotalAmount { get; set; }

        [JsonProperty("weight")]
        public string Weight { get; set; }

        [JsonProperty("shipment_type")]
        public string ShipmentType { get; set; }

        [JsonProperty("product_desc")]
        public string ProductDesc { get; set; }

        [JsonProperty("product_item_desc")]
        public string ProductItemDesc { get; set; }

        [JsonProperty("package_type")]
        public string PackageType { get; set; }

        /// <summary>
        /// PackageNo and PackageQty are ints, and a missing key deserializes as 0.
        /// </summary>
        [JsonProperty("package_no")]
        public int PackageNo { get; set; }

        [JsonProperty("package_qty")]
        public int PackageQty { get; set; }

        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        [JsonProperty("price_scheme_id")]
        public string PriceSchemeId { get; set; }

        [JsonProperty("branch_type")]
        public string BranchType { get; set; }

        [JsonProperty("is_deleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("created_by")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Nullable, so a missing or null created_date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// The JSON key sender_province is read into BranchProvince, so the property name and the
        /// key differ.
        /// </summary>
        [JsonProperty("sender_province")]
        public string BranchProvince { get; set; }

        [JsonProperty("surcharge")]
        public decimal Surcharge { get; set; }

        [JsonProperty("vas_surcharge")]
        public decimal VasSurcharge { get; set; }
    }
}
