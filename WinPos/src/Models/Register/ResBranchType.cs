/*
 * Reads the "branch_type" string. A missing key leaves BranchType null.
 */
using Newtonsoft.Json;

namespace WinPos.Models.Register
{
    public class ResBranchType
    {
        [JsonProperty("branch_type")]
        public string BranchType { get; set; }
    }
}
