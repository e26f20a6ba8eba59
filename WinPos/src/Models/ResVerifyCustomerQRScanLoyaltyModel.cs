namespace WinPos.Models
{
    /// <summary>
    /// Holds only a result code and its description, with no customer data.
    /// </summary>
    public class ResVerifyCustomerQRScanLoyaltyModel
    {
        public string ResultCode { get; set; }

        public string ResultDescription { get; set; }
    }
}
