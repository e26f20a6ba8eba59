/*
 * Request body with the same sender_mobile, discount_code and consignment_no keys as the lock
 * request, and no other fields.
 */
using Newtonsoft.Json;

namespace WinPos.Models.IMP.Request
{
    public class POSUnlockDiscountRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
        [JsonProperty("discount_code")]
        public string DiscountCode { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
    }
}
