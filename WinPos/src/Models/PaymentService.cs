/*
 * Holds a payment header as plain settable properties, with its line items kept as
 * DetailPaymentService objects in details. No member has logic or validation, so any value, null
 * strings included, is accepted as given.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class PaymentService
    {
        public string branchId { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string hostname { get; set; }
        public bool taxFromServer { get; set; }
        public string taxinvoiceNo { get; set; }
        public bool isFullReceipt { get; set; }
        public string posId { get; set; }
        public string transNo { get; set; }
        public string custName { get; set; }
        public string custPhone { get; set; }
        /// <summary>
        /// Unlike the other flags this one is nullable, so it can also be left unset.
        /// </summary>
        public bool? fullTax { get; set; }
        public string custTelephone { get; set; }
        public string custAddress { get; set; }
        public string custPostalCodeId { get; set; }
        public string custPostalCode { get; set; }
        public string custDistrict { get; set; }
        public string custAmphur { get; set; }
        public string custProvince { get; set; }
        public string custTaxId { get; set; }
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public string consignmentNoRef { get; set; }
        public string taxinvoiceLineRef { get; set; }
        /// <summary>
        /// This header-level amount is separate from each line's discount, and nothing here ties
        /// the two together.
        /// </summary>
        public double discountAmount { get; set; }
        public string promotionCode { get; set; }
        /// <summary>
        /// The list has no initializer and starts as null, so callers must assign a list before
        /// adding lines.
        /// </summary>
        public List<DetailPaymentService> details { get; set; }
    }
}
