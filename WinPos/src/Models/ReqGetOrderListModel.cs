/*
 * Lists a shop's orders for one yearMonth, which is passed as a string.
 */
namespace WinPos.Models
{
    public class ReqGetOrderListModel
    {
        public string shopCode { get; set; }
        public string yearMonth { get; set; }
    }
}
