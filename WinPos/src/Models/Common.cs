/*
 * Defines result wrappers: ResultModels maps the resultCode and resultDescription JSON keys, while
 * ResultModel and its generic form report success, a numeric code and text, and the generic one
 * adds a typed Value.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class ResultModels
    {
        [JsonProperty("resultCode")]
        public string ResultCode { get; set; }

        [JsonProperty("resultDescription")]
        public string ResultDescription { get; set; }
    }

    public class ResultModel
    {
        public bool Success { get; set; }
        public int ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
    }

    public class ResultModel<T>
    {
        public bool Success { get; set; }
        public int ResponseCode { get; set; }
        public string ResponseDescription { get; set; }

        public T Value { get; set; }
    }

}
