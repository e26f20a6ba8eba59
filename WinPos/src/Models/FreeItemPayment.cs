 
namespace WinPos.Models 
{ 
    /// <summary>
    /// Pairs a vasId with buyQty and getQty counts, a check flag and a description, and the counts
    /// have no range check.
    /// </summary>
    public class FreeItemPayment 
    { 
        public bool check { set; get; } 
        public string vasId { set; get; } 
        public int buyQty { set; get; } 
        public int getQty { set; get; } 
        public string description { set; get; } 
    } 
} 
