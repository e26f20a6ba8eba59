/*
 * Shop tax invoice report response: the wrapper holds informaionDetail, which holds invoice rows
 * with date, time, number, amounts, payment type, branch, invoice type and status.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResTaxinvoiceShopDetailModel
    {
        /// <summary>
        /// The date is a DateTime, while the time of day is kept as a separate string.
        /// </summary>
        public DateTime taxinvoiceDate { get; set; }
        public string taxinvoiceTime { get; set; }
        public string taxinvoiceNo { get; set; }
        public double totalAmount { get; set; }
        public double totalVatAmount { get; set; }
        public string receivedType { get; set; }
        public string branchId { get; set; }
        public string taxinvoiceType { get; set; }
        /// <summary>
        /// Status is text here, where other reports use a canceled field, so its values are not
        /// fixed by this class.
        /// </summary>
        public string status { get; set; }
        public string canceledRemark { get; set; }
        public string productId { get; set; }
    }

    public class ResTaxinvoiceShopDetailDetailModel
    {
        public List<ResTaxinvoiceShopDetailModel> taxinvoiceShopDetail { get; set; }
    }

    public class ResTaxinvoiceShopReportModel
    {
        public ResTaxinvoiceShopDetailDetailModel informaionDetail { get; set; }
    }
}
