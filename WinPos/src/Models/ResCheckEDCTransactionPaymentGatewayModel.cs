/*
 * Holds a status code, a status description and one nested detail object as settable properties.
 */
namespace WinPos.Models
{
    public class ResCheckEDCTransactionPaymentGatewayModel
    {
        public string status_code { get; set; }
        public string status_desc { get; set; }
        public ResCheckEDCTransactionPaymentGatewayDetailModel detail { get; set; }
    }
}
