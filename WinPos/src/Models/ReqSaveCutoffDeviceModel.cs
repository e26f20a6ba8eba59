/*
 * Saves the cutoff state, isCut, for one computer in a branch.
 */
namespace WinPos.Models
{
    public class ReqSaveCutoffDeviceModel
    {
        public string branchId { get; set; }
        public string computerName { get; set; }
        public bool isCut { get; set; }
    }
}
