/*
 * Weekly close-shop schedule for one branch, with a TimeSpan for each day from monday to sunday
 * plus who last updated it and when.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CloseShopTimeModel
    {
        [JsonProperty("branch_id")]
        public String BranchID { get; set; }

        /// <summary>
        /// Newtonsoft reads each day from a TimeSpan string such as 18:30:00, and a missing key
        /// leaves TimeSpan.Zero.
        /// </summary>
        [JsonProperty("monday")]
        public TimeSpan Monday { get; set; }

        [JsonProperty("tuesday")]
        public TimeSpan Tuesday { get; set; }

        [JsonProperty("wednesday")]
        public TimeSpan Wednesday { get; set; }

        [JsonProperty("thursday")]
        public TimeSpan Thursday { get; set; }

        [JsonProperty("friday")]
        public TimeSpan Friday { get; set; }

        [JsonProperty("saturday")]
        public TimeSpan Saturday { get; set; }

        [JsonProperty("sunday")]
        public TimeSpan Sunday { get; set; }

        [JsonProperty("last_update_date")]
        public DateTime LastupdateDate { get; set; }

        [JsonProperty("last_update_by")]
        public String LastupdateBy { get; set; }
    }
}
