/*
 * Cancel sync body whose location and person-in-charge come from the branch id at construction.
 * For example, branch B12 gives "Shop B12". The creator is fixed to KBD.
 */
using Newtonsoft.Json;

namespace WinPos.Models.TELSAVIA
{
    public class SyncStatusCancelRequest
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("location")]
        public string Location { get; set; } = Master.oProfile.branchId;
        [JsonProperty("person_incharge")]
        public string PersonIncharge { get; set; } = $"Shop {Master.oProfile.branchId}";
        [JsonProperty("created_by")]
        public string CreatedBy { get; set; } = "KBD";
    }
}
