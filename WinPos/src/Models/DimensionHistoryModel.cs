/*
 * Models for a dimension-history lookup: a request keyed by branch and telephone, and a response
 * that pairs a sender mobile with past length, width and height entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WinPos.Models
{

    public class DimensionHistoryModel
    {
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }

        [JsonProperty("dimension_history")]
        public List<DimentionHistoryResponse> DimensionHistory { get; set; }
    }
    public class DimentionModel
    {
        public int Length { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
    /// <summary>
    /// Each side is nullable, so a stored entry can omit any of the three. This differs from
    /// DimentionModel, whose sides default to 0 and carry no JSON keys.
    /// </summary>
    public class DimentionHistoryResponse
    {
        [JsonProperty("length")]
        public int? Length { get; set; }
        [JsonProperty("width")]
        public int? Width { get; set; }
        [JsonProperty("height")]
        public int? Height { get; set; }
    }
    public class DimentionHistoryRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; } = string.Empty;
    }
}
