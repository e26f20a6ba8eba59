/*
 * Drop receipt data in two shapes. DropReceiptModel is a header holding branch, totals,
 * cancellation and payment fields, and it nests its item lines as DropReceiptDetailsModel under
 * "drop_receipt_details". DropReceiptDetailModel is a flat row that repeats header fields such as
 * number, date, type and sender on every item line. The two detail class names differ by one
 * letter, and their types differ too: item_no and amount are strings in the flat row but int and
 * decimal? in the nested line, so values need conversion to move between them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WinPos.Models
{
    public class DropReceiptDetailModel
    {
        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }
        /// <summary>
        /// This is non-nullable here but nullable in DropReceiptModel. A JSON null makes Newtonsoft
        /// throw, and a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("drop_receipt_date")]
        public DateTime DropReceiptDate { get; set; }
        [JsonProperty("drop_receipt_type")]
        public string DropReceiptType { get; set; }
        [JsonProperty("sender_mobile_no")]
        public string SenderMobileNo { get; set; }
        [JsonProperty("sender_name")]
        public string SenderName { get; set; }
        [JsonProperty("seq")]
        public int Seq { get; set; }
        [JsonProperty("item_no")]
        public string ItemNo { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// Amount stays as the string received; this class does no numeric parsing.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }
        [JsonProperty("ref_no")]
        public string RefNo { get; set; }

    }
    public class DropReceiptModel
    {
        [JsonProperty("tran_no")]
        public int TranNo { get; set; }
        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }
        [JsonProperty("drop_receipt_date")]
        public DateTime? DropReceiptDate { get; set; }
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
        [JsonProperty("branch_name")]
        public string BranchName { get; set; }
        [JsonProperty("company_name")]
        public string CompanyName { get; set; }
        [JsonProperty("address1")]
        public string Address1 { get; set; }
        [JsonProperty("address2")]
        public string Address2 { get; set; }
        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }
        [JsonProperty("telephone")]
        public string Telephone { get; set; }
        [JsonProperty("tax_id")]
        public string TaxId { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("user_name")]
        public string Username { get; set; }
        /// <summary>
        /// Totals are nullable decimals, so an absent or null total stays null and must be handled
        /// before arithmetic. In C#, adding null to a value gives null: null + 5 is null.
        /// </summary>
        [JsonProperty("total_amount")]
        public decimal? TotalAmount { get; set; }
        [JsonProperty("total_discount")]
        public decimal? TotalDiscount { get; set; }
        [JsonProperty("total_vat")]
        public decimal? TotalVat { get; set; }
        [JsonProperty("cust_telephone")]
        public string CustTelephone { get; set; }
        [JsonProperty("cust_name")]
        public string CustName { get; set; }
        /// <summary>
        /// Nullable, so there are three states: true, false, or not reported.
        /// </summary>
        [JsonProperty("canceled")]
        public bool? Canceled { get; set; }
        [JsonProperty("canceled_remark")]
        public string CanceledRemark { get; set; }
        [JsonProperty("canceled_by")]
        public string CanceledBy { get; set; }
        [JsonProperty("canceled_date")]
        public DateTime? CanceledDate { get; set; }
        [JsonProperty("ref_no")]
        public string RefNo { get; set; }
        [JsonProperty("hostname")]
        public string Hostname { get; set; }
        [JsonProperty("cutoff")]
        public bool? Cutoff { get; set; }
        [JsonProperty("drop_receipt_type")]
        public string DropReceiptType { get; set; }
        [JsonProperty("total_received")]
        public decimal? TotalReceived { get; set; }
        [JsonProperty("received_type")]
        public string ReceivedType { get; set; }
        [JsonProperty("payment_gw_tran_no")]
        public string PaymentGwTranNo { get; set; }
        [JsonProperty("edc_approved_code")]
        public string EdcApprovedCode { get; set; }
        [JsonProperty("edc_ref_no")]
        public string EdcRefNo { get; set; }
        /// <summary>
        /// This list is null when the key is absent, since it has no initializer, so check for null
        /// before iterating.
        /// </summary>
        [JsonProperty("drop_receipt_details")]
        public List<DropReceiptDetailsModel> DropReceiptDetails { get; set; }
    }
    public class DropReceiptDetailsModel
    {
        [JsonProperty("drop_receipt_no")]
        public string DropReceiptNo { get; set; }
        [JsonProperty("item_no")]
        public int ItemNo { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("amount")]
        public decimal? Amount { get; set; }
        [JsonProperty("product_id")]
        public string ProductId { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("vat_amount")]
        public decimal? VatAmount { get; set; }
        [JsonProperty("qty")]
        public int? Qty { get; set; }
        /// <summary>
        /// The key is spelled "taxble"; changing that spelling would stop this value from binding.
        /// </summary>
        [JsonProperty("taxble")]
        public bool? Taxble { get; set; }
        [JsonProperty("discount")]
        public decimal? Discount { get; set; }
        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }

    }
}
