/*
 * Holds a capacity entry for one postalCode on a transactionDate: isFull, capLv, serviceAdjust,
 * messageId and isBlockFF, with an AllowSettingModel that stays null until set.
 */
using System; 
 
namespace WinPos.Models 
{ 
    public class MasterPostalCodeCapacities 
    { 
        public DateTime transactionDate { get; set; } 
        public string postalCode { get; set; } 
        public bool isFull { get; set; } 
        public int capLv { get; set; } 
        public int serviceAdjust { get; set; } 
        public int messageId { get; set; } 
        public bool isBlockFF { get; set; } 
        public AllowSettingModel allowSetting { get; set; } 
    } 
} 
