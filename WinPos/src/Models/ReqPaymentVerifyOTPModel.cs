/*
 * OTP verification request that pairs a token and reference with the entered otpCode.
 */
namespace WinPos.Models
{
    public class ReqPaymentVerifyOTPModel
    {
        public string token { get; set; }
        public string reference { get; set; }
        public string otpCode { get; set; }
    }
}
