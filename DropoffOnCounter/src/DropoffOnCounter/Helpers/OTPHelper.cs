/*
 * Defines the JSON shapes for a one-time-password exchange, nested inside a helper class that
 * holds no state of its own. Each property carries a Newtonsoft.Json JsonProperty attribute naming
 * its exact JSON key, so key names stay fixed whatever naming settings are used elsewhere.
 * GetOtpResquest sends a phone number and GetOtpResponse comes back. Both verify shapes share that
 * response's Token and Reference fields, so those values can be copied into a VerifyOtpResquest
 * along with the entered Otp.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DropoffOnCounter.Helpers
{
    public class OTPHelper
    {
        public OTPHelper()
        {
        }
        /// <summary>
        /// ExpiryDate and CreatedDate are read as DateTime, while their Timestamp partners are
        /// separate int fields that nothing here keeps in step with them.
        /// </summary>
        public class GetOtpResponse
        {
            [Newtonsoft.Json.JsonProperty("Status")]
            public int Status { get; set; }

            [Newtonsoft.Json.JsonProperty("StatusDetail")]
            public string StatusDetail { get; set; }

            [Newtonsoft.Json.JsonProperty("Token")]
            public string Token { get; set; }

            [Newtonsoft.Json.JsonProperty("Reference")]
            public string Reference { get; set; }

            [Newtonsoft.Json.JsonProperty("InitiateSource")]
            public string InitiateSource { get; set; }

            [Newtonsoft.Json.JsonProperty("Module")]
            public string Module { get; set; }

            [Newtonsoft.Json.JsonProperty("Recipient")]
            public string Recipient { get; set; }

            [Newtonsoft.Json.JsonProperty("RecipientType")]
            public string RecipientType { get; set; }

            [Newtonsoft.Json.JsonProperty("ExpiryDate")]
            public DateTime ExpiryDate { get; set; }

            [Newtonsoft.Json.JsonProperty("ExpiryDateTimestamp")]
            public int ExpiryDateTimestamp { get; set; }

            [Newtonsoft.Json.JsonProperty("CreatedDate")]
            public DateTime CreatedDate { get; set; }

            [Newtonsoft.Json.JsonProperty("CreatedDateTimestamp")]
            public int CreatedDateTimestamp { get; set; }
        }
        public class GetOtpResquest
        {
            [Newtonsoft.Json.JsonProperty("PhoneNumber")]
            public string PhoneNumber { get; set; }
        }
        public class VerifyOtpResquest
        {
            [Newtonsoft.Json.JsonProperty("Token")]
            public string Token { get; set; }

            [Newtonsoft.Json.JsonProperty("Reference")]
            public string Reference { get; set; }

            [Newtonsoft.Json.JsonProperty("Otp")]
            public string Otp { get; set; }
        }
        public class VerifyOtpResponse
        {
            [Newtonsoft.Json.JsonProperty("Token")]
            public string Token { get; set; }

            [Newtonsoft.Json.JsonProperty("Reference")]
            public string Reference { get; set; }

            /// <summary>
            /// Unlike the string Otp in VerifyOtpResquest, this Otp is an int, so a sent code such
            /// as "012345" would read back as 12345.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Otp")]
            public int Otp { get; set; }

            [Newtonsoft.Json.JsonProperty("Recipient")]
            public string Recipient { get; set; }

            /// <summary>
            /// If the JSON omits this key, Newtonsoft leaves the default, so the OTP counts as not
            /// valid.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("IsValidOtp")]
            public bool IsValidOtp { get; set; }
        }
    }
}
