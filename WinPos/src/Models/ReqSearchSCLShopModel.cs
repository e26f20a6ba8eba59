/*
 * Shop search request with a single keyword string.
 */
namespace WinPos.Models
{
    public class ReqSearchSCLShopModel
    {
        public string keyword { get; set; }
    }
}
