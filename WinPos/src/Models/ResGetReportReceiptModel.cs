/*
 * Receipt report response: the wrapper holds informaionDetail, which holds one row per receipt.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResReceiptDetailModel
    {
        public string receiptDate { get; set; }
        public string receiptNo { get; set; }
        public string custTaxId { get; set; }
        /// <summary>
        /// Flag kept beside custBranchName for the customer's branch.
        /// </summary>
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public double totalAmount { get; set; }
        /// <summary>
        /// A bool here, whereas the box revenue rows hold their canceled value as a string.
        /// </summary>
        public bool canceled { get; set; }
    }

    public class ResInformaionReceiptDetailModel
    {
        public List<ResReceiptDetailModel> receiptDetail { get; set; }
    }

    public class ResGetReportReceiptModel
    {
        public ResInformaionReceiptDetailModel informaionDetail { get; set; }
    }

}
