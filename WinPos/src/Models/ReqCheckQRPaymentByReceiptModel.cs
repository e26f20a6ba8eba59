/*
 * Checks a QR payment for one branch and reportDate, using the qrValue string.
 */
namespace WinPos.Models
{
    public class ReqCheckQRPaymentByReceiptModel
    {
        public string branchId { get; set; }
        public string reportDate { get; set; }
        public string qrValue { get; set; }
    }
}
