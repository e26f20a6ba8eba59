/*
 * Message pairing a consignment number with a detail string; the JSON key for the number is the
 * hyphenated consignment-no.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.Kafka
{
    public class DropStatusProduceRequest
    {
        [JsonProperty("consignment-no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("detail")]
        public string Detail { get; set; }
    }
}
