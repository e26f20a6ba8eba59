/*
 * Request body in snake_case JSON for a branch's close-shop action, holding a guid string, the
 * close date, and the name and login id of the person closing.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class CBSCloseShopRequest
    {
        [JsonProperty("guid")]
        public String Guid { get; set; }

        [JsonProperty("branch_id")]
        public String BranchID { get; set; }

        [JsonProperty("close_shop_date")]
        public DateTime CloseShopDate { get; set; }

        [JsonProperty("close_shop_name")]
        public String CloseShopName { get; set; }

        [JsonProperty("close_shop_login_id")]
        public String CloseShopLoginID { get; set; }
    }
}
