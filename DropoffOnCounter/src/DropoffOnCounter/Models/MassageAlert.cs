/*
 * Alert carried in an API reply under massage_* JSON keys: a code, an AlertType level, a caption
 * and a body text.
 */
using DropoffOnCounter.EnumCommon.Base.AlertEnum;
using Newtonsoft.Json;

namespace DropoffOnCounter.Models
{
    public class MassageAlert
    {
        [JsonProperty("massage_code")] public string MassageCode { set; get; }
        [JsonProperty("massage_level")] public AlertType MassageLevel { set; get; }
        [JsonProperty("massage_caption")] public string MassageCaption { set; get; }
        [JsonProperty("massage_body")] public string MassageBody { get; set; }
    }
}
