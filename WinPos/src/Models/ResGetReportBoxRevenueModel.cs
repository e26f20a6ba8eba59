/*
 * Box revenue report response: ResGetReportBoxRevenueModel wraps informaionDetail, which wraps the
 * list of revenue rows keyed by tax invoice number and date.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResBoxRevenueDetailModel
    {
        public string taxinvoiceNo { get; set; }
        public string taxinvoiceDate { get; set; }
        public string receivedType { get; set; }
        public string productId { get; set; }
        public string description { get; set; }
        public int qty { get; set; }
        public double totalAmount { get; set; }
        public string consignmentNo { get; set; }
        /// <summary>
        /// The canceled flag and its remark, user and date are all strings, so this class does no
        /// parsing of them.
        /// </summary>
        public string canceled { get; set; }
        public string canceledRemark { get; set; }
        public string canceledBy { get; set; }
        public string canceledDate { get; set; }
        /// <summary>
        /// Plain text; no set of allowed values is enforced here.
        /// </summary>
        public string shipmentType { get; set; }
    }

    public class ResInformaionDetailModel
    {
        public List<ResBoxRevenueDetailModel> boxRevenueDetails { get; set; }
    }

    public class ResGetReportBoxRevenueModel
    {
        public ResInformaionDetailModel informaionDetail { get; set; }
    }
}
