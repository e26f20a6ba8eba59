/*
 * Carries one mobile number and the message text. Nothing here checks either value.
 */
namespace WinPos.Models.Notification
{
    public class SmsRequest
    {
        public string MobileNo { get; set; }
        public string Message { get; set; }
    }
}
