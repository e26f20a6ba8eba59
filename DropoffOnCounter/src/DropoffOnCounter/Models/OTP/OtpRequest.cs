/*
 * Request body holding only a phone number, under the PhoneNumber key.
 */
using Newtonsoft.Json;

namespace DropoffOnCounter.Models.OTP
{
    public class OtpRequest
    {
        [JsonProperty("PhoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
