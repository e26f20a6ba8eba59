/*
 * Holds one product record for Newtonsoft.Json, with each property bound by JsonProperty to a
 * snake_case JSON key.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    /// <summary>
    /// Same shape as a category, plus an Id and no Sequence.
    /// </summary>
    public class MasterProductItem
    {
        /// <summary>
        /// A missing "id" key leaves Id at 0, since int cannot be null.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; } 

        [JsonProperty("product_code")]
        public string ProductCode { get; set; }

        [JsonProperty("product_en_desc")]
        public string ProductDesc_En { get; set; }

        [JsonProperty("product_th_desc")]
        public string ProductDesc_Th { get; set; }

        /// <summary>
        /// The key string, not the property name, sets the JSON field, so renaming Actived keeps
        /// the key "actived".
        /// </summary>
        [JsonProperty("actived")]
        public bool Actived { get; set; }

        [JsonProperty("is_black_label")]
        public bool IsBlackLabel { get; set; }

        [JsonProperty("is_print_icon")]
        public bool IsPrintIcon { get; set; }
    }
}
