/*
 * Request bodies for wallet-related operations: creating a member's billing account, posting a
 * tempNo for a branch, saving an order with product lines, checking payment by receipt, and
 * updating an order's status. Apart from the nested product lines in ReqSaveOrderModel, each class
 * is a flat set of strings. The only numeric fields are totalAmount, productAmount and productQty.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ReqCreateBillingAccountModel
    {
        public string memberId { get; set; }
        public string memberNo { get; set; }
        public string billingName { get; set; }
        public string billingEmail { get; set; }
        public string billingPhoneNo { get; set; }
        public string billingAddress { get; set; }
        public string billingZipcode { get; set; }
        public string billingBranchCode { get; set; }
        public string billingTaxType { get; set; }
        public string billingTaxID { get; set; }
        public string source { get; set; }
    }

    public class ReqPostoETaxModel
    {
        public string branchId { get; set; }
        public string tempNo { get; set; }
    }

    public class ReqSaveOrderModel
    {
        public string branchId { get; set; }
        public string orderType { get; set; }
        /// <summary>
        /// Held separately from the lines. For lines of 50.0 x 2 and 30.0 x 1 a matching total
        /// would be 130.0, but this class neither computes nor checks that.
        /// </summary>
        public double totalAmount { get; set; }
        public string userId { get; set; }
        public List<ReqSaveOrderDetailModel> productDetail { get; set; }
    }

    public class ReqSaveOrderDetailModel
    {
        public string productId { get; set; }
        public string productName { get; set; }
        public double productAmount { get; set; }
        public int productQty { get; set; }
    }

    public class ReqCheckPaymentByReceiptModel
    {
        public string branchId { get; set; }
        /// <summary>
        /// Spelled qrvalue in lowercase here, unlike qrValue in ReqCheckQRPaymentByReceiptModel.
        /// </summary>
        public string qrvalue { get; set; }
        public string orderNo { get; set; }
    }

    public class ReqUpdatedStatusModel
    {
        public string branchId { get; set; }
        public string orderNo { get; set; }
        public string userId { get; set; }
    }
}
