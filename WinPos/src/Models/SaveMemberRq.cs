/*
 * Asks to save a member with its number and id, default-account flag, name, phone, email, citizen
 * id, bank account details, surcharge settings and status. The two dates are nullable DateTime,
 * while surcharge, minimumSurcharge and statusCode read as zero when unset. The fields mostly
 * match GetMember under different names, such as phoneNo for mobile1, citizenId for idCard, and
 * bankName and bankBranch in place of its bankAccountBranch pair.
 */
using System; 
 
namespace WinPos.Models 
{ 
    public class SaveMemberRq 
    { 
        public string memberNo { set; get; } 
        public string memberId { set; get; } 
        public bool isDefaultAccount { set; get; } 
        public DateTime? registerDate { set; get; } 
        public string memberName { set; get; } 
        public string phoneNo { set; get; } 
        public string email { set; get; } 
        public string citizenId { set; get; } 
        public string bankAccountName { set; get; } 
        public string bankAccountNickName { set; get; } 
        public string bankAccountNo { set; get; } 
        public string bankName { set; get; } 
        public string bankBranch { set; get; } 
        public string bankCode { set; get; } 
        public double surcharge { set; get; } 
        public double minimumSurcharge { set; get; } 
        public int statusCode { set; get; } 
        public string statusDesc { set; get; } 
        public DateTime? statusDate { set; get; } 
    } 
} 
