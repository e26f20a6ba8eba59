/*
 * Request and reply shapes for discount work: an idle-customer check, a coupon look-up with
 * billing, total and used amounts, and coupon use. Three of the classes have no members and carry
 * no data.
 */
namespace WinPos.Models.Discount
{
    public class IdleCustomerRequest
    {
        public string MobileNo { get; set; }
        public string DiscountProfile { get; set; }
        public string ReceiptNo { get; set; }
        public bool IsUsePromotion { get; set; }
    }

    public class IdleCustomerResponse
    {
    }

    /// <summary>
    /// All amounts are decimal. BillingAmount, TotalAmount and UsedAmount are independent values
    /// that nothing here relates to one another.
    /// </summary>
    public class GetCouponDetailRequest
    {
        public string MobileNumber { get; set; }
        public string BranchId { get; set; }
        public string IdCard { get; set; }
        public string DiscountCode { get; set; }
        public decimal BillingAmount { get; set; }
        public string Provider { get; set; }
        public string Mid { get; set; }
        public string UsedCust { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal UsedAmount { get; set; }
    }

    public class GetCouponDetailResponse
    {
        public string DiscountName { get; set; }
        public string ProfileName { get; set; }
        public decimal DiscountAmount { get; set; }
        public string KcMemberId { get; set; }
        public string RedeemKey { get; set; }
        public string UserId { get; set; }
    }

    public class UseCouponRequest
    {
    }

    public class UseCouponResponse
    {
    }
}
