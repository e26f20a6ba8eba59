/*
 * One product type entry with a name, a nullable "excepted_fuel" flag and a nullable decimal
 * "discountRate", each null when absent.
 */
using Newtonsoft.Json;

namespace WinPos.Models.PricePortal
{
    public class ProductType
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("excepted_fuel")]
        public bool? ExceptedFuel { get; set; }
        [JsonProperty("discountRate")]
        public decimal? DiscountRate { get; set; }
    }
}
