/*
 * Receives a JSON reply of a success flag, a code, a message and an untyped data array through
 * Newtonsoft.Json.
 */
namespace PosServerlessAPI.IMP.Domain.Models.Request
{
    using Newtonsoft.Json;

    public class POSLockCouponResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("data")]
        public object[] Data { get; set; }

        /// <summary>
        /// NotEmpty and Empty are read independently, and nothing here keeps them opposite.
        /// </summary>
        [JsonProperty("notEmpty")]
        public bool NotEmpty { get; set; }

        [JsonProperty("empty")]
        public bool Empty { get; set; }
    }
}
