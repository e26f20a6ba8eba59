/*
 * Carries three string properties: error, code and description, with no logic.
 */
namespace WinPos.Models
{
    public class ResConsentSMSModel
    {
        public string error { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }
}
