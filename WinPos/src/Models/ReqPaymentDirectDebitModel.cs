/*
 * Direct debit payment request: the amount as a double, plus branch, counter, cost center, device
 * and source as strings.
 */
namespace WinPos.Models
{
    public class ReqPaymentDirectDebitModel
    {
        public double amount { get; set; }
        public string branchId { get; set; }
        public string counterId { get; set; }
        public string costCenter { get; set; }
        public string deviceId { get; set; }
        public string source { get; set; }
    }
}
