/*
 * One close-shop time for a branch on one day, with the day carried as plain text rather than a
 * DayOfWeek enum.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CloseShopTimeResponse
    {
        [JsonProperty("branch_id")]
        public String BranchID { get; set; }

        [JsonProperty("day_of_week")]
        public String DayOfWeek { get; set; }

        [JsonProperty("time_of_day")]
        public TimeSpan TimeOfDay { get; set; }
    }
}
