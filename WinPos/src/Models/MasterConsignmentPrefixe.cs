 
/*
 * Holds one consignment number prefix string with an isActive flag.
 */
namespace WinPos.Models 
{ 
    public class MasterConsignmentPrefixe 
    { 
        public string prefix { get; set; } 
        public bool isActive { get; set; } 
    } 
} 
