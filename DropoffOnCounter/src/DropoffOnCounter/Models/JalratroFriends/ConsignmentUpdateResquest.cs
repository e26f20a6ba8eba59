/*
 * JSON body listing consignment updates, each with a consignment number, a status code, a drop
 * location and an estimated delivery date.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropoffOnCounter.Models.JalratroFriends
{
    class ConsignmentUpdateResquest
    {
        [JsonProperty("consignments")]
        public List<ConsignmentUpdate> Consignments { get; set; }


        public class ConsignmentUpdate
        {
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }
            [JsonProperty("droppedLocation")]
            public string droppedLocation { get; set; }
            /// <summary>
            /// This is sent as a string, so the caller chooses the date format before setting it.
            /// </summary>
            [JsonProperty("estDeliveryDate")]
            public string EstDeliveryDate { get; set; }

        }
    }
}
