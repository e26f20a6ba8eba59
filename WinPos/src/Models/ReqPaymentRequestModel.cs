/*
 * Payment request for a branch's report date and counter, with user, total amount as a double,
 * bank account number and device id.
 */
namespace WinPos.Models
{
    public class ReqPaymentRequestModel
    {
        public string branchId { get; set; }
        public string reportDate { get; set; }
        public int counterNo { get; set; }
        public string userId { get; set; }
        public double totalAmount { get; set; }
        public string bankAccountNo { get; set; }
        public string deviceId { get; set; }
    }
}
