/*
 * Result payload that lists product types, with "used_sf_rate" mapped to a nullable bool that is
 * null when the field is missing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.PricePortal
{
    public class MemberResult
    {
        [JsonProperty("productTypes")]
        public List<ProductType> ProductTypes { get; set; }

        [JsonProperty("used_sf_rate")]
        public bool? UsedSFRate { get; set; }
    }
}
