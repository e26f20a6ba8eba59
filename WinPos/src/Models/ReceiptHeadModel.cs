/*
 * Holds the header row of one receipt in snake_case names: branch and company details, cashier,
 * totals, customer and tax details, payment references, cancellation details and a Cutoff flag.
 * The money totals are nullable decimal, unlike the double amounts in SaveReceiptRq, so a missing
 * total stays null rather than zero. The canceled, canceled_remark, canceled_by and canceled_date
 * fields record a cancellation on the same row as the sale.
 */
using System; 
 
namespace WinPos.Models 
{ 
    public class ReceiptHeadModel 
    { 
        /// <summary>
        /// A non-nullable int, so an unset tran_no reads as zero.
        /// </summary>
        public int tran_no { set; get; } 
        public string receipt_no { set; get; } 
        public string branch_id { set; get; } 
        public string receipt_branch_name { set; get; } 
        public string company_name { set; get; } 
        public string address1 { set; get; } 
        public string address2 { set; get; } 
        public string postal_code { set; get; } 
        public string telephone { set; get; } 
        public string tax_id { set; get; } 
        public string taxinvoice_no { set; get; } 
        public string user_id { set; get; } 
        public string user_name { set; get; } 
        public DateTime? receipt_date { set; get; } 
        public decimal? total_amount { set; get; } 
        public decimal? total_received { set; get; } 
        public decimal? total_discount { set; get; } 
        public decimal? total_vat { set; get; } 
        public bool? is_full_receipt { set; get; } 
        public string cust_telephone { set; get; } 
        public string cust_name { set; get; } 
        public string cust_address { set; get; } 
        public string cust_postal_code { set; get; } 
        public string cust_district { set; get; } 
        public string cust_amphur { set; get; } 
        public string cust_province { set; get; } 
        public string cust_tax_id { set; get; } 
        /// <summary>
        /// Nullable, so an unknown value stays null instead of becoming false.
        /// </summary>
        public bool? cust_is_hq { set; get; } 
        public string cust_branch_name { set; get; } 
        public string promotion_code { set; get; } 
        public string member_id { set; get; } 
        public string received_type { set; get; } 
        public string payment_gw_tran_no { set; get; } 
        public string edc_approved_code { set; get; } 
        public string edc_ref_no { set; get; } 
        public bool? canceled { set; get; } 
        public string canceled_remark { set; get; } 
        public string canceled_by { set; get; } 
        public DateTime? canceled_date { set; get; } 
        public string receipt_staff { set; get; } 
        public string hostname { set; get; } 
        public string discount_profile { set; get; } 
        /// <summary>
        /// A long that cannot be null, so an unset value reads as zero.
        /// </summary>
        public long edc_rabbit_tran_no { set; get; } 
        /// <summary>
        /// Uses PascalCase unlike the snake_case fields around it, so name-based mapping must match
        /// Cutoff exactly.
        /// </summary>
        public bool? Cutoff { get; set; }
    } 
} 
