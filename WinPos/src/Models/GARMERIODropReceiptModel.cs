/*
 * Two flat records, for drop receipts and their item lines, with no JSON attributes. Dates,
 * amounts, cancel status and cutoff are strings, so whoever fills them decides how they are
 * formatted.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class DropReceipt
    {
        public string DropReceiptNo { get; set; }
        public string DropReceiptDate { get; set; }
        public string DropReceiptType { get; set; }
        public string CustName { get; set; }
        public string TotalAmount { get; set; }
        public string CanceledStatus { get; set; }
        public string CustTelephone { get; set; }
        public string UserId { get; set; }
        public string RefNo { get; set; }
    }

    public class DropReceiptDetail
    {
        public int ItemNo { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Qty is the only nullable field here, and ItemNo is an int while most other fields are
        /// strings.
        /// </summary>
        public int? Qty { get; set; }
        public string Amount { get; set; }
        public string ConsignmentNo { get; set; }
        public string Cutoff { get; set; }
        public string ShipmentType { get; set; }
    }
}
