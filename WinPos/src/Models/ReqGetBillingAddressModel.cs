/*
 * Two lookup requests: a billing address by mobile number, and an address by postcode and address
 * text.
 */
namespace WinPos.Models
{
    public class ReqGetBillingAddressModel
    {
        public string mobile { get; set; }
    }

    public class ReqGetAddressModeil
    {
        public string postcode { get; set; }
        public string address { get; set; }
    }


}
