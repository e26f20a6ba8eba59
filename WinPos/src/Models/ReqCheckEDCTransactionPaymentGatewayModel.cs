/*
 * Looks up a payment-gateway transaction by its transactionId and confirmCode.
 */
namespace WinPos.Models
{
    public class ReqCheckEDCTransactionPaymentGatewayModel
    {
        public string transactionId { get; set; }
        public string confirmCode { get; set; }
    }
}
