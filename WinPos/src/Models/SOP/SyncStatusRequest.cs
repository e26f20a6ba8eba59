/*
 * Sync-status request; consignments is one string, not a list.
 */
namespace WinPos.Models.SOP
{
    public class SyncStatusRequest
    {
        public string consignments { get; set; }
        public string linehualRoute { get; set; }
        public string routeCode { get; set; }
    }
}
