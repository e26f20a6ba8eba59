/*
 * Maps a JSON object's "mobileNo" and "grade" fields to a mobile number and a grade string.
 */
using System;
using Newtonsoft.Json;

namespace WinPos.Models.IndividualGrade
{
        public class IndividualGradeItem
    {
        [JsonProperty("mobileNo")]
        public String MobileNo { get; set; }

        [JsonProperty("grade")]
        public String Grade { get; set; }
    }


}
