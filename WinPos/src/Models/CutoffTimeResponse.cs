/*
 * Returns a branch's cutoff time, which stays null when the JSON omits it or sends null.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
   public class CutoffTimeResponse
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("cutoff_time")]
        public DateTime? CutoffTime { get; set; }
    }
}
