/*
 * Groups a base URL with an app id and key as plain settings.
 */
namespace DropoffOnCounter.Models
{
    public class AppSettingModel
    {
        public string BaseUrl { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
    }
}
