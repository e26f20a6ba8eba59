/*
 * Carries the header of a cage: branch, cage number, date and creator, mapped to camelCase JSON
 * keys such as cageNo and createBy.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using static WinPos.Enums.PresortEnum;

namespace WinPos.Models
{
    public class CageHeadModel
    {
        [JsonProperty("branchId")]
        public string BranchId { get; set; }
        [JsonProperty("cageNo")]
        public string CageNo { get; set; }
        [JsonProperty("cageDate")]
        public DateTime CageDate { get; set; }
        [JsonProperty("createBy")]
        public string CreateBy { get; set; } 
    }
}
