/*
 * Token request keyed by branch, device and user names. The branch property is spelled branchID,
 * with a capital ID.
 */
namespace WinPos.Models
{
    public class ReqGetTokenSCLModel
    {
        public string branchID { get; set; }
        public string deviceName { get; set; }
        public string username { get; set; }
    }
}
