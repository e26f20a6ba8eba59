/*
 * Pairs a consignment number with a detail string. The key "consignment-no" uses a hyphen, unlike
 * the underscored keys elsewhere.
 */
using Newtonsoft.Json;

namespace WinPos.Models.Kafka
{
    public class DropStatusProduceRequest
    {
        [JsonProperty("consignment-no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("detail")]
        public string Detail { get; set; }
    }
}
