/*
 * Shapes a JSON request carrying a request id, one shipment under the key "shipment_mde", and a
 * list of package details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.SF
{
    public class SFLicensePlateRequest
    {
        [JsonProperty("requestId")]
        public string RequestId { get; set; }

        [JsonProperty("shipment_mde")]
        public ShipmentModel Shipment { get; set; }

        /// <summary>
        /// Newtonsoft writes null here when the list is not set.
        /// </summary>
        [JsonProperty("package")]
        public List<PackageDetailModel> PackageDetails { get; set; }
    }
}
