/*
 * Requests the detail of one order by its orderCode.
 */
namespace WinPos.Models
{
    public class ReqGetOrderDetailModel
    {
        public string orderCode { get; set; }
    }
}
