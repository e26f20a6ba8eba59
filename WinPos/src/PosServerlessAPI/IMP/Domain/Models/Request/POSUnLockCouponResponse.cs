/*
 * Uses the same success, code and msg keys as POSLockCouponResponse but carries no data array or
 * emptiness flags.
 */
namespace PosServerlessAPI.IMP.Domain.Models.Request
{
    using Newtonsoft.Json;
    public class POSUnLockCouponResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }
    }
}
