/*
 * Response shapes for D2H work, read from snake_case JSON with Newtonsoft. D2HPaymentResponse
 * lists payment search rows, each tying a consignment package to its sender, amount, service and
 * dimensions. D2HRemoveScanResponse returns the item list, D2H number and user with a deleted
 * flag. The report and manage-item responses wrap lists of D2HReportModel and D2HManageItem.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class D2HPaymentResponse
    {
        [JsonProperty("payment_search")]
        public List<D2HPaymentModel> D2HPaymentList { get; set; }
    }

    public class D2HPaymentModel
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("package_seq_no")]
        public int PackageSeqNo { get; set; }

        [JsonProperty("create_date")]
        public DateTime CreateDate { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("sender_mobile_no")]
        public string SenderMobileNo { get; set; }

        [JsonProperty("dim_package_id")]
        public string DimPackageID { get; set; }

        /// <summary>
        /// Amount is a decimal so money keeps exact values. Width, length, height and chargeable
        /// weight are nullable, so packages without measurements deserialize as null rather than 0.
        /// </summary>
        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("cost_type")]
        public string CostType { get; set; }

        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        [JsonProperty("recipient_postal_code_id")]
        public string RecipientPostalCodeID { get; set; }

        [JsonProperty("width")]
        public int? Width { get; set; }

        [JsonProperty("length")]
        public int? Length { get; set; }

        [JsonProperty("height")]
        public int? Height { get; set; }

        [JsonProperty("chargeable_weight")]
        public double? ChargeableWeight { get; set; }
    }

    public class D2HReportSearchResponse
    {
        [JsonProperty("d2h_report")]
        public List<D2HReportModel> D2HReport { get; set; }
    }

    public class D2HRemoveScanResponse
    {
        [JsonProperty("deleted")]
        public bool Deleted { get; set; }

        [JsonProperty("d2h_remove_item_list")]
        public List<D2HItemModel> D2HRemoveScans { get; set; }

        /// <summary>
        /// D2HNo and UserId keep their empty-string defaults when the keys are missing, so they
        /// read as empty rather than null.
        /// </summary>
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; } = string.Empty;

        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    public class D2HManageItemResponse
    {
        [JsonProperty("d2h_manage_item")]
        public List<D2HManageItem> D2HManageItem { get; set; }
    }
}
