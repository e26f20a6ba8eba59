/*
 * Request for a close-shop QR payment for a branch, report date, counter and user, with
 * totalTransfer as a double.
 */
namespace WinPos.Models
{
    public class ReqGenarateQRPaymentForCloseShopModel
    {
        public string branchId { get; set; }
        public string reportDate { get; set; }
        public int counterNo { get; set; }
        public string userId { get; set; }
        public double totalTransfer { get; set; }
    }
}
