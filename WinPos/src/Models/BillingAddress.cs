 
/*
 * Carries a billing party as five strings: a cod account, type and name, a tax id and one
 * free-text address.
 */
namespace WinPos.Models 
{ 
    public class BillingAddress 
    { 
        public string codAccount { get; set; } 
        public string codType { get; set; } 
        public string codName { get; set; } 
        public string taxId { get; set; } 
        public string address { get; set; } 
    } 
} 
