/*
 * JSON body asking for one consignment's details at a branch; the property names match the
 * camelCase keys.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.JalratroFriends
{
    public class ConsignmentDetailRequest
    {
        [JsonProperty("branchId")]
        public string branchId { get; set; }
        [JsonProperty("consignmentNo")]
        public string consignmentNo { get; set; }
    }
}
