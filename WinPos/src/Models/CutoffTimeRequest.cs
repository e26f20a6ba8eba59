/*
 * Carries a branch id, a nullable cutoff time and a user id, and an unset CutoffTime goes out as
 * JSON null.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CutoffTimeRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("cutoff_time")]
        public DateTime? CutoffTime { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

    }
}
