/*
 * Request body naming a branch, a receipt number, a user and a type string, sent under snake_case
 * JSON keys.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CourierConsignmentRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("receipt_no")]
        public string ReceiptNo { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
