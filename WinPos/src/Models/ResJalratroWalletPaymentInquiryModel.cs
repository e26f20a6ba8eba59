/*
 * Holds a status code and its description, both as strings.
 */
namespace WinPos.Models
{
    public class ResJalratroWalletPaymentInquiryModel
    {
        public string statusCode { get; set; }           
        public string statusDesc { get; set; }           
    }
}
