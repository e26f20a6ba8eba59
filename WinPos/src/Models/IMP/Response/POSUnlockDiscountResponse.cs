/*
 * Holds just the is_success flag. When the key is absent, the bool stays false.
 */
using Newtonsoft.Json;

namespace WinPos.Models.IMP.Response
{
    public class POSUnlockDiscountResponse
    {
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }
}
