/*
 * Reply to a consignment update, carrying only a success flag; the flag is false when the key is
 * absent.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.JalratroFriends
{
    class ConsignmentUpdateResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
}
