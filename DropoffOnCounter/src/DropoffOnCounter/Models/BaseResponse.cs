/*
 * Shape of the JSON envelope that API replies are read into, mapped to snake_case keys: a status
 * code, a description and an alert, plus a typed result in the generic form.
 */
using Newtonsoft.Json;
using System.Net;

namespace DropoffOnCounter.Models
{

    public class BaseResponse
    {
        [JsonProperty("response_code")] public HttpStatusCode ResponseCode { get; set; }
        [JsonProperty("response_description")] public string ResponseDescription { get; set; }
        [JsonProperty("response_alert")] public MassageAlert ResponseAlert { get; set; }
    }

    public class BaseResponse<T>
    {
        [JsonProperty("response_code")] public HttpStatusCode ResponseCode { get; set; }
        [JsonProperty("response_description")] public string ResponseDescription { get; set; }
        [JsonProperty("response_alert")] public MassageAlert ResponseAlert { get; set; }
        /// <summary>
        /// May be null even when ResponseCode is OK, so callers read it with ?. first.
        /// </summary>
        [JsonProperty("result")] public T Result { get; set; }
    }
}
