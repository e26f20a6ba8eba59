/*
 * Defines a promotion rule for a branch: id, discount type and profile, an optional member id, a
 * sequence, int minimum and maximum amounts, and nullable created, updated, effective and expiry
 * dates. Nothing here checks that the minimum is below the maximum or that effectiveDate comes
 * before expireDate.
 */
using System; 
 
namespace WinPos.Models { 
    public class PromotionMasterModel { 
        public string branchId { get; set; } 
        public int promotionId { get; set; } 
        public string discountType { get; set; } 
        public int minimumAmount { get; set; } 
        public string discountMemberId { get; set; } 
        public int sequence { get; set; } 
        public DateTime? createdDate { get; set; } 
        public DateTime? updatedDate { get; set; } 
        public DateTime? effectiveDate { get; set; } 
        public DateTime? expireDate { get; set; } 
        public string discountProfile { get; set; } 
        public int maximumAmount { get; set; } 
    } 
} 
