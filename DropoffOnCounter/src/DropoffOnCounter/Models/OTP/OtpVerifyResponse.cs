/*
 * Verification reply echoing the token, reference and recipient along with an IsValidOtp flag.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.OTP
{
    public class OtpVerifyResponse
    {
        [JsonProperty("Token")]
        public string Token { get; set; }
        [JsonProperty("Reference")]
        public string Reference { get; set; }
        /// <summary>
        /// This is an int, unlike the string in OtpVerifyRequest, so any leading zeros in the code
        /// are lost.
        /// </summary>
        [JsonProperty("Otp")]
        public int Otp { get; set; }
        [JsonProperty("Recipient")]
        public string Recipient { get; set; }      
        [JsonProperty("IsValidOtp")]
        public bool IsValidOtp { get; set; }
    }
}
