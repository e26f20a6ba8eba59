/*
 * Request body that ties a discount code to a sender mobile and a consignment number. It also
 * carries the amount, weight, package type, branch and both postal codes, and shares its first
 * three keys with the unlock request.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models.IMP.Request
{
    public class POSLockDiscountRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
        [JsonProperty("discount_code")]
        public string DiscountCode { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("user_type")]
        public string UserType { get; set; }
        /// <summary>
        /// Amount and weight are non-nullable decimals, so an unset value is sent as 0 rather than
        /// left out.
        /// </summary>
        [JsonProperty("amount")]
        public decimal Amount { get; set; }
        [JsonProperty("weight")]
        public decimal Weight { get; set; }
        [JsonProperty("package_type")]
        public string PackageType { get; set; }
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
        [JsonProperty("from_postal_code")]
        public string FromPostalCode { get; set; }
        [JsonProperty("to_postal_code")]
        public string ToPostalCode { get; set; }
        /// <summary>
        /// This is the only nullable field here; if unset, it is written as null under default
        /// Newtonsoft settings.
        /// </summary>
        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }
    }
}
