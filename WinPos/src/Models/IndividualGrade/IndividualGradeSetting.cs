/*
 * Wraps the JSON "individualGrade" array as a list of mobile-number and grade entries, left null
 * when the array is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WinPos.Models.IndividualGrade
{
    public class IndividualGradeSetting
    {

        [JsonProperty("individualGrade")]
        public List<IndividualGradeItem> IndividualGrade { get; set; }
    }
}
