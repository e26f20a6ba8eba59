/*
 * Holds one shop code string as a request payload, with no logic of its own.
 */
namespace WinPos.Models
{
    public class ReqGetBillingAddressStockModel
    {
        public string shopCode { get; set; }
    }
}
