/*
 * Sends only the coupon_code and sender_mobile keys as JSON, and both strings are null when unset.
 */
namespace PosServerlessAPI.IMP.Domain.Models.Request
{
    using Newtonsoft.Json;
    public class POSUnLockCouponRequest
    {
        [JsonProperty("coupon_code")]
        public string CouponCode { get; set; }

        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
    }
}
