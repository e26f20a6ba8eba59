/*
 * Member record read from JSON by Newtonsoft, with each snake_case key bound to a property by
 * JsonProperty. Keys that may be missing use nullable types, so an absent value stays visible as
 * null. Status and Deleted are plain ints and read 0 when their keys are absent. Registration and
 * birthday each come as a DateTime?, a parallel *_str string and a separate time-zone string.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models.IMP.Request
{
    public class POSMemberDetailResponse
    {
        [JsonProperty("member_info_id")]
        public int? MemberInfoId { get; set; }

        [JsonProperty("scope_name")]
        public string ScopeName { get; set; }

        [JsonProperty("time_zone")]
        public string TimeZone { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("member_code")]
        public string MemberCode { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("user_mobile")]
        public string UserMobile { get; set; }

        [JsonProperty("user_email")]
        public string UserEmail { get; set; }

        [JsonProperty("level_code")]
        public string LevelCode { get; set; }

        [JsonProperty("level_flag")]
        public string LevelFlag { get; set; }

        [JsonProperty("name_default")]
        public string NameDefault { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        /// <summary>
        /// This is a plain int. A missing key gives 0, and a JSON null here makes Newtonsoft throw
        /// during deserialization instead of yielding a default.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("register_channel")]
        public string RegisterChannel { get; set; }

        /// <summary>
        /// Newtonsoft parses this into a DateTime. RegisterCreateStr keeps the service's own text
        /// and RegisterTimeZone keeps the zone, so read the three together.
        /// </summary>
        [JsonProperty("register_create")]
        public DateTime? RegisterCreate { get; set; }

        [JsonProperty("register_create_str")]
        public string RegisterCreateStr { get; set; }

        [JsonProperty("register_time_zone")]
        public string RegisterTimeZone { get; set; }

        [JsonProperty("birthday")]
        public DateTime? Birthday { get; set; }

        [JsonProperty("birthday_str")]
        public string BirthdayStr { get; set; }

        [JsonProperty("birthday_time_zone")]
        public string BirthdayTimeZone { get; set; }

        /// <summary>
        /// Also an int, so a missing key reads the same as 0.
        /// </summary>
        [JsonProperty("deleted")]
        public int Deleted { get; set; }

        [JsonProperty("create_by")]
        public string CreateBy { get; set; }

        [JsonProperty("gmt_create")]
        public DateTime? GmtCreate { get; set; }

        [JsonProperty("modified_by")]
        public string ModifiedBy { get; set; }

        [JsonProperty("gmt_modified")]
        public DateTime? GmtModified { get; set; }

        /// <summary>
        /// Point values are nullable decimals, so a missing balance is null, not zero. Check
        /// HasValue before adding them.
        /// </summary>
        [JsonProperty("point_value")]
        public decimal? PointValue { get; set; }

        [JsonProperty("expire_point_value")]
        public decimal? ExpirePointValue { get; set; }

        /// <summary>
        /// Unlike RegisterCreate, the unregister time arrives as a string and is not parsed.
        /// </summary>
        [JsonProperty("unregister_create")]
        public string UnregisterCreate { get; set; }

        [JsonProperty("unregister_create_str")]
        public string UnregisterCreateStr { get; set; }

        [JsonProperty("unregister_time_zone")]
        public string UnregisterTimeZone { get; set; }

        [JsonProperty("new_level_code")]
        public string NewLevelCode { get; set; }

        [JsonProperty("new_level_flag")]
        public string NewLevelFlag { get; set; }

        [JsonProperty("new_name_default")]
        public string NewNameDefault { get; set; }

        [JsonProperty("point_difference")]
        public decimal? PointDifference { get; set; }

        /// <summary>
        /// The timestamps arrive as raw longs. The service sets their unit, and nothing here
        /// converts them.
        /// </summary>
        [JsonProperty("next_quarter_s_timestamp")]
        public long? NextQuarterSTimestamp { get; set; }

        [JsonProperty("next_quarter_e_timestamp")]
        public long? NextQuarterETimestamp { get; set; }

        [JsonProperty("expire_timestamp")]
        public long? ExpireTimestamp { get; set; }
    }
}
