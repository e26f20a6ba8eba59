/*
 * Groups one TELSAVIA sync request, a list of SOP sync requests, a batch number and three boolean
 * switches into a single object, with no JSON attributes.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class PrintPickupManifestModel
    {
        public TELSAVIA.SyncStatusSOPLRequest SyncStatusSOPLRequest { get; set; }
        public List<SOP.SyncStatusRequest> SyncStatuses { get; set; }
        public string BatchNo { get; set; }
        public bool HasBagDetails { get; set; }
        public bool SendSOPL { get; set; }
        public bool SendConsignmentInfo { get; set; }
    }
}
