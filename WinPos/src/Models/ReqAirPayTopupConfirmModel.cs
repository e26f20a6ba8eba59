/*
 * Top-up confirmation request with mobile number, reference, session and branch, plus runningNo as
 * an int.
 */
namespace WinPos.Models
{
    public class ReqAirPayTopupConfirmModel
    {
        public string mobileNo { get; set; }
        public string reference { get; set; }
        public string sessionId { get; set; }
        public string branchId { get; set; }
        public int runningNo { get; set; }
    }
}
