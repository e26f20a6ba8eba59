/*
 * Holds member pricing settings for a branch and member: earn and burn flags, a service code,
 * rebate and rate switches, a price code and isActive, with nullable update and effective dates.
 */
using System; 
 
namespace WinPos.Models { 
    public class MemberPriceModel { 
        public string branchId { get; set; } 
        public string memberId { get; set; } 
        public string mobileNo { get; set; } 
        public string custName { get; set; } 
        public DateTime? updateDate { get; set; } 
        /// <summary>
        /// Stays null when no effective date is given, and nothing here compares it with the
        /// current date.
        /// </summary>
        public DateTime? effectiveDate { get; set; } 
        public bool isEarn { get; set; } 
        public bool isBurn { get; set; } 
        public string serviceCode { get; set; } 
        public bool isRasRebate { get; set; } 
        public bool usedSfRate { get; set; } 
        public string memberPriceCode { get; set; }
        public bool isActive { get; set; }
    } 
} 
