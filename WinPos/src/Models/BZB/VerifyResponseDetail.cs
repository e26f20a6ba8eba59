/*
 * A plain data holder for one verified redemption: user, redeem key, serial, discount and original
 * price.
 */
namespace WinPos.Models.BZB
{
    public class VerifyResponseDetail
    {
        public int ID { get; set; }
        public string UserId { get; set; }
        public string RedeemKey { get; set; }
        public string Serial { get; set; }
        public decimal Discount { get; set; }
        public decimal OriginalPrice { get; set; }
    }
}
