/*
 * Maps one product category record from JSON through Newtonsoft attributes: a code, English and
 * Thai descriptions, an ordering number and two flags.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class MasterProductCategories
    {
        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("product_en_desc")]
        public string ProductDesc_En { get; set; }

        [JsonProperty("product_th_desc")]
        public string ProductDesc_Th { get; set; }

        /// <summary>
        /// If the key is missing from the JSON, Sequence stays 0.
        /// </summary>
        [JsonProperty("sequence")]
        public int Sequence { get; set; }

        /// <summary>
        /// The attribute must match the JSON key "actived" exactly.
        /// </summary>
        [JsonProperty("actived")]
        public bool Actived { get; set; }

        [JsonProperty("is_black_label")]
        public bool IsBlackLabel { get; set; }
    }
}
