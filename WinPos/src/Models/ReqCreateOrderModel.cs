/*
 * Order creation request: a shop code plus product lines, each holding a productId and an int
 * amount.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ReqCreateOrderModel
    {
        public string shopCode { get; set; }
        public List<ReqCreateOrderProductModel> product { get; set; }
    }

    public class ReqCreateOrderProductModel
    {
        public string productId { get; set; }
        public int amount { get; set; }
    }
}
