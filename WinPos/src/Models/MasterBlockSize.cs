 
/*
 * Pairs a postalCode with a packageId, an isActive flag and an int serviceAdjust.
 */
namespace WinPos.Models 
{ 
    public class MasterBlockSize 
    { 
        public string postalCode { get; set; } 
        public string packageId { get; set; } 
        public bool isActive { get; set; } 
        public int serviceAdjust { get; set; } 
    } 
} 
