/*
 * Requests the products of one shop by its shopCode.
 */
namespace WinPos.Models
{
    public class ReqGetProductByShopCodeModel
    {
        public string shopCode { get; set; }
    }
}
