/*
 * Request body carrying "consignment_no"; [Required] takes effect only when data-annotation
 * validation is run.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace WinPos.Models.SF
{
    public class SFShipmentRequest
    {
        [Required]
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
    }
}
