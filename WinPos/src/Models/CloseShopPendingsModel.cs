/*
 * Reports outstanding close-shop work for branches through two flags, one for pendings and one for
 * payment, each paired with its own list of branch and report-date entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
   public class CloseShopPendingsModel
    {
        [JsonProperty("is_close_shop_pendings")]
        public bool IsCloseShopPendings { get; set; }

        [JsonProperty("close_shop_pendings_details")]
        public List<CloseShopDetails> CloseShopPendingsDetails { get; set; }

        [JsonProperty("is_close_shop_payment")]
        public bool IsCloseShopPayment { get; set; }

        [JsonProperty("close_shop_payment_details")]
        public List<CloseShopDetails> CloseShopPaymentDetails { get; set; }

    }

    public class CloseShopDetails
    {
        [JsonProperty("branch_id")]
        public String BranchId { get; set; }

        /// <summary>
        /// ReportDate is kept as a string, so its format is whatever the JSON carries and no date
        /// parsing happens on deserialization.
        /// </summary>
        [JsonProperty("report_date")]
        public String ReportDate { get; set; }
    }
}
