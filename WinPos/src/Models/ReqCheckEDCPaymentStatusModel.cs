/*
 * Payment status check request. requestId is an int and amount a double, while transactionDate is
 * passed as a string in whatever format the sender writes.
 */
namespace WinPos.Models
{
    public class ReqCheckEDCPaymentStatusModel
    {
        public string branchId { get; set; }
        public int requestId { get; set; }
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
        public double amount { get; set; }
        public string transactionDate { get; set; }
    }
}
