/*
 * Shapes for asking which services are available between a sender and a recipient postal code. The
 * request sends both codes as integers. The response returns a best_service_available list whose
 * entries give both codes as strings, with sender_dc and recipient_dc values, a service code and
 * an active flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WinPos.Models
{
    public class BestServiceAvailableRequest
    {
        /// <summary>
        /// Both codes go out as JSON numbers, while the response carries codes as strings, so
        /// comparing them needs a conversion.
        /// </summary>
        [JsonProperty("senderPostalCode")]
        public int SenderPostalCode { get; set; }

        [JsonProperty("recipientPostalCode")]
        public int RecipientPostalCode { get; set; }
    }

    public class BestServiceAvailableReponse
    {
        [JsonProperty("best_service_available")]
        public List<BestServiceAvailableModel> BestServiceAvailables { get; set; }
    }

    public class BestServiceAvailableModel
    {
        [JsonProperty("sender_postal_code")]
        public string SenderPostalCode { get; set; }

        [JsonProperty("sender_dc")]
        public string SenderDC { get; set; }

        [JsonProperty("recipient_postal_code")]
        public string RecipientPostalCode { get; set; }

        [JsonProperty("recipient_dc")]
        public string RecipientDC { get; set; }

        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        [JsonProperty("is_active")]
        public bool IsActive { get; set; }
    }
}
