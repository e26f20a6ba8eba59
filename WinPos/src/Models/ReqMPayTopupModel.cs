/*
 * Top-up request with mobile number, erp, branch, order, package, device and user ids, and amount
 * as its only numeric field.
 */
namespace WinPos.Models
{
    public class ReqMPayTopupModel
    {
        public string mobileNo { get; set; }
        public string erpId { get; set; }
        public string branchId { get; set; }
        public string orderId { get; set; }
        public double amount { get; set; }
        public string packageId { get; set; }
        public string deviceId { get; set; }
        public string username { get; set; }
    }
}
