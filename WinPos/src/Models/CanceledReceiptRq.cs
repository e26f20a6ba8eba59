 
/*
 * Asks to cancel the receipt refNo at branchId, naming the user and a remark.
 */
namespace WinPos.Models 
{ 
    public class CanceledReceiptRq 
    { 
        public string branchId { set; get; } 
        public string refNo { set; get; } 
        public string userId { set; get; } 
        public string remark { set; get; } 
    } 
} 
