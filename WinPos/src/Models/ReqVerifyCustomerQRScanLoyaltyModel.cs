/*
 * Verifies a customer by CustomerID, with a Token and the UsedBy user. Its properties are
 * PascalCase.
 */
namespace WinPos.Models
{
    public class ReqVerifyCustomerQRScanLoyaltyModel
    {
        public string CustomerID { get; set; }
        public string Token { get; set; }
        public string UsedBy { get; set; }
    }
}
