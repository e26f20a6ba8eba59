/*
 * Holds sender and receiver identity, contact and address fields, with no serialization attributes
 * and no defaults. The receiver has a second mobile number, and the address spans three lines plus
 * a postcode.
 */
namespace WinPos.Models.MDE
{
    public class MDEModel
    {
        public string IdCard {  get; set; }
        public string Passport {  get; set; }
        public string CusName {  get; set; }
        public string SenderName {  get; set; }
        public string SenderMobile {  get; set; }
        public string ReceiptName {  get; set; }
        public string ReceiptMobile {  get; set; }
        public string ReceiptMobile2 {  get; set; }
        public string Address1 {  get; set; }
        public string Address2 {  get; set; }
        public string Address3 {  get; set; }
        public string PostCode {  get; set; }
    }
}
