/*
 * JSON shape of a branch cutoff reply; a null or absent cutoff_time leaves CutoffTime null.
 */
using Newtonsoft.Json;
using System;

namespace DropoffOnCounter.Models.CutoffTime
{
    public class CutoffTimeResponse
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
        [JsonProperty("cutoff_time")]
        public DateTime? CutoffTime { get; set; }
    }
}
