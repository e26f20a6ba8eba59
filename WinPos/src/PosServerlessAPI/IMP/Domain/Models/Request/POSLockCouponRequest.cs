/*
 * Holds the same keys as POSIsValidCouponRequest, except that discount_code is absent and
 * sf_order_no is added, and maps them to JSON through Newtonsoft.Json attributes with no logic of
 * its own.
 */
using System;

namespace PosServerlessAPI.IMP.Domain.Models.Request
{
    using Newtonsoft.Json;
    public class POSLockCouponRequest
    {
        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }

        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("sf_order_no")]
        public string SfOrderNo { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("user_type")]
        public string UserType { get; set; }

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
        /// Nullable, so an absent created_date stays null, and under default serializer settings it
        /// is written out as null.
        /// </summary>
        [JsonProperty("created_date")]
        public DateTime? CreatedDate { get; set; }
    }
}
