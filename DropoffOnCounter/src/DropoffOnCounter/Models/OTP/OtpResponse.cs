/*
 * JSON reply describing an issued OTP: a numeric status and detail, and a token and reference
 * under the same keys OtpVerifyRequest sends. It also carries the initiating source, module and
 * recipient, plus expiry and creation times given both as DateTime values and as integer
 * timestamps.
 */
using Newtonsoft.Json;
using System;

namespace DropoffOnCounter.Models.OTP
{
    public class OtpResponse
    {
        [JsonProperty("Status")]
        public int Status { get; set; }
        [JsonProperty("StatusDetail")]
        public string StatusDetail { get; set; }
        [JsonProperty("Token")]
        public string Token { get; set; }
        [JsonProperty("Reference")]
        public string Reference { get; set; }
        [JsonProperty("InitiateSource")]
        public string InitiateSource { get; set; }
        [JsonProperty("Module")]
        public string Module { get; set; }
        [JsonProperty("Recipient")]
        public string Recipient { get; set; }
        [JsonProperty("RecipientType")]
        public string RecipientType { get; set; }
        [JsonProperty("ExpiryDate")]
        public DateTime ExpiryDate { get; set; }
        /// <summary>
        /// This is an Int32, so a timestamp above 2147483647 fails to deserialize.
        /// </summary>
        [JsonProperty("ExpiryDateTimestamp")]
        public int ExpiryDateTimestamp { get; set; }
        [JsonProperty("CreatedDate")]
        public DateTime CreatedDate { get; set; }
        [JsonProperty("CreatedDateTimestamp")]
        public int CreatedDateTimestamp { get; set; }
    }
}
