/*
 * Verification body sending the token, reference and code; Otp is a string here, so leading zeros
 * are kept.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.OTP
{
    public class OtpVerifyRequest
    {
        [JsonProperty("Token")]
        public string Token { get; set; }
        [JsonProperty("Reference")]
        public string Reference { get; set; }
        [JsonProperty("Otp")]
        public string Otp { get; set; }
    }
}
