/*
 * Request bodies for D2H shipment work, mapped by Newtonsoft to snake_case keys. D2HItemModel
 * identifies one package by consignment number and package sequence, and D2HRemoveScanRequest
 * sends a list of them with a D2H number and a user. RemoveShipmentRequest lists consignment
 * numbers for a D2H number. D2HSaveRequest carries a status and optional ids, and
 * D2HSaveShipmentRequest extends D2HConsignment with the D2H number, a created flag and a user.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WinPos.Models
{
    public class D2HShipmentRequest
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
    }

    public class D2HItemModel
    {
        [Required]
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        /// <summary>
        /// Required cannot reject a missing package_seq_no, since an int is never null; an absent
        /// key deserializes as 0.
        /// </summary>
        [Required]
        [JsonProperty("package_seq_no")]
        public int PackageSeqNo { get; set; }
    }

    public class D2HRemoveScanRequest
    {
        [Required]
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; }

        [Required]
        [JsonProperty("d2h_remove_item_list")]
        public List<D2HItemModel> D2HRemoveScans { get; set; }

        /// <summary>
        /// The empty-string default fails RequiredAttribute, which rejects empty strings unless
        /// AllowEmptyStrings is set, so a real user id must be assigned before validation.
        /// </summary>
        [Required]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    public class RemoveShipmentRequest
    {
        [Required]
        [JsonProperty("consignment_no_list")]
        public List<string> ConsignmentNoList { get; set; }

        [Required]
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; } = string.Empty;

        [Required]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    public class CreateShipmentRequest
    {
        [JsonProperty("d2h_shipment")]
        public D2HShipmentModel D2HShipment { get; set; }
    }

    public class D2HSaveRequest
    {
        [Required]
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; }

        [Required]
        [JsonProperty("branch_id")]
        public string BranchId { get; set; } = string.Empty;

        [JsonProperty("d2h_status_id")]
        public int D2HStatusId { get; set; }

        [JsonProperty("d2h_status_reason")]
        public string D2HStatusReason { get; set; }

        [JsonProperty("product_item_id")]
        public int? ProductItemId { get; set; }

        [JsonProperty("d2h_member_id")]
        public int? D2HMemberId { get; set; }

        [Required]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    public class D2HSaveShipmentRequest : D2HConsignment
    {
        [Required]
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; } = string.Empty;

        [JsonProperty("created_shipment")]
        public bool CreatedShipment { get; set; }

        [Required]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }
}
