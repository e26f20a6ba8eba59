/*
 * Top-level response body: a "message" status block plus a "result" carrying product types and a
 * rate flag.
 */
using Newtonsoft.Json;

namespace WinPos.Models.PricePortal
{
    public class CheckMemberResponse
    {
        [JsonProperty("message")]
        public MemberMessage Message { get; set; }

        [JsonProperty("result")]
        public MemberResult Result { get; set; }
    }
}
