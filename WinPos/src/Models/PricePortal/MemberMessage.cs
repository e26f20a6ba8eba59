/*
 * Status block with a numeric code, detail text and a "display" value kept as an untyped object,
 * so Json.NET gives a JToken or a primitive.
 */
using Newtonsoft.Json;

namespace WinPos.Models.PricePortal
{
    public class MemberMessage
    {
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("detail")]
        public string Detail { get; set; }
        [JsonProperty("display")]
        public object Display { get; set; }
    }
}
