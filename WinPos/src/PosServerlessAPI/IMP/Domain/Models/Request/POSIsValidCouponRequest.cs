/*
 * Maps a JSON body with snake_case keys onto typed properties through Newtonsoft.Json JsonProperty
 * attributes, with no logic of its own. The attribute keys, not the C# names, decide what is read
 * from or written to the wire.
 */
using System;

namespace PosServerlessAPI.IMP.Domain.Models.Request
{
    using Newtonsoft.Json;

    public class POSIsValidCouponRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }

        [JsonProperty("discount_code")]
        public string DiscountCode { get; set; }

        [JsonProperty("package_type")]
        public string PackageType { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("from_postal_code")]
        public string FromPostalCode { get; set; }

        [JsonProperty("to_postal_code")]
        public string ToPostalCode { get; set; }

        /// <summary>
        /// Weight and Amount are non-nullable decimals, so a missing key deserializes as 0 rather
        /// than null.
        /// </summary>
        [JsonProperty("weight")]
        public decimal Weight { get; set; }

        [JsonProperty("user_type")]
        public string UserType { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }
    }
}
