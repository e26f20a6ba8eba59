/*
 * Print data for a tax invoice: the shared TaxInvoice header and TaxInvoiceDetail lines, plus a
 * list of member records with name and bank account fields.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class PrintTaxinvoice
    {
        public TaxInvoice TaxInvoice { get; set; }
        public List<TaxInvoiceDetail> taxInvoiceDetail { get; set; }
        public List<MemberDetail> memberDetail { get; set; }
    }
    /// <summary>
    /// Member entry printed with a tax invoice. Every field, including bank account numbers, is a
    /// string.
    /// </summary>
    public class MemberDetail
    {
        public string memberId { get; set; }
        public string memberNo { get; set; }
        public string name { get; set; }
        public string bankAccountNo { get; set; }
        public string bankAccountName { get; set; }
        public string bankAccountNickname { get; set; }
        public string bankAccountBranchname { get; set; }
        public string bankAccountCode { get; set; }
    }
}
