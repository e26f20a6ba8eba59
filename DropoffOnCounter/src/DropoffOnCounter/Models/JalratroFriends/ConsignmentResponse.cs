/*
 * Internal JSON shape for consignments listed under a batch: a success flag and data holding
 * entries. Each entry has a consignment number, a reference, sender and receiver names, status and
 * print status codes, and a service code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropoffOnCounter.Models.JalratroFriends
{
    internal class ConsignmentResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("data")]
        public DataConsignment Data { get; set; }

        public class DataConsignment
        {
            [JsonProperty("consignments")]
            public List<ConsignmentByBatch> Consignments { get; set; }
        }
        public class ConsignmentByBatch
        {
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
            [JsonProperty("refNo")]
            public string RefNo { get; set; }
            [JsonProperty("senderName")]
            public string SenderName { get; set; }
            [JsonProperty("receiverName")]
            public string ReceiverName { get; set; }
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }
            [JsonProperty("printStatusCode")]
            public string PrintStatusCode { get; set; }
            /// <summary>
            /// The key is ServiceCode with a capital S, unlike the camelCase keys around it.
            /// Newtonsoft matches case-insensitively on read, so a serviceCode key still binds, but
            /// the value is written back as ServiceCode.
            /// </summary>
            [JsonProperty("ServiceCode")]
            public string ServiceCode { get; set; }
        }
    }
}
