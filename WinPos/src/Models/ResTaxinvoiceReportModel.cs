/*
 * Tax invoice report response: the wrapper holds informaionDetail, which holds invoice rows with
 * date, number, customer tax data, amounts and a canceled flag.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResTaxinvoiceDetailModel
    {
        public string taxinvoiceDate { get; set; }
        public string taxinvoiceNo { get; set; }
        public string custTaxId { get; set; }
        public bool custIsHq { get; set; }
        public string custBranchName { get; set; }
        public double totalAmount { get; set; }
        /// <summary>
        /// VAT is held apart from totalAmount; nothing here says whether totalAmount includes it.
        /// </summary>
        public double totalVat { get; set; }
        public bool canceled { get; set; }
    }

    public class ResTaxinvoiceInformaionDetailModel
    {
        public List<ResTaxinvoiceDetailModel> taxinvoiceDetail { get; set; }
    }

    public class ResGetTaxinvoiceReportModel
    {
        public ResTaxinvoiceInformaionDetailModel informaionDetail { get; set; }
    }

}
