 
/*
 * Describes one order row with source, sender, recipient address, COD, remark and status fields,
 * all as strings with snake_case names. Even cod_amount, is_valid and use_order are text, so any
 * parsing falls to the code that reads them, and each may be null or empty.
 */
namespace WinPos.Models 
{ 
    public class CMSDescriptionDetail 
    { 
        public string source { set; get; } 
        public string order_number { set; get; } 
        public string batch_number { set; get; } 
        public string sender_name { set; get; } 
        public string sender_mobile { set; get; } 
        public string sender_email { set; get; } 
        public string recipient_name { set; get; } 
        public string recipient_mobile { set; get; } 
        public string recipient_email { set; get; } 
        public string recipient_address { set; get; } 
        public string recipient_address2 { set; get; } 
        public string recipient_tambon { set; get; } 
        public string recipient_amphur { set; get; } 
        public string recipient_province { set; get; } 
        public string recipient_zipcode { set; get; } 
        /// <summary>
        /// Holds text, not a number, so an empty or non-numeric amount passes through unchanged.
        /// </summary>
        public string cod_amount { set; get; } 
        public string cod_account_id { set; get; } 
        public string remark { set; get; } 
        public string status { set; get; } 
        public string is_valid { set; get; } 
        public string consignment_no { set; get; } 
        public string use_order { set; get; } 
    } 
} 
