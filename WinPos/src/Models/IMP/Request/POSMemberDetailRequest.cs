/*
 * Request body holding only the sender mobile, written under the key "sender_mobile".
 */
using Newtonsoft.Json;

namespace WinPos.Models.IMP.Request
{
    public class POSMemberDetailRequest
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
    }
}
