/*
 * Returns a list of GetMember records, each with a member's contact details, identity card, bank
 * account, surcharge settings and status. Both dates are nullable DateTime, so a missing date
 * stays null, while surcharge, minimumSurcharge and statusCode read as zero when unset.
 */
using System; 
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class GetMember 
    { 
        public string memberId { set; get; } 
        public string memberNo { set; get; } 
        public string mobile1 { set; get; } 
        public string mobile2 { set; get; } 
        public string name { set; get; } 
        public string email { set; get; } 
        public string idCard { set; get; } 
        public string bankAccountNo { set; get; } 
        public string bankAccountName { set; get; } 
        public string bankAccountNickname { set; get; } 
        public string bankAccountBranch { set; get; } 
        public string bankAccountBranchName { set; get; } 
        public string bankAccountCode { set; get; } 
        public double surcharge { set; get; } 
        public double minimumSurcharge { set; get; } 
        /// <summary>
        /// Held as an int here, whereas MemberModel keeps StatusCode and SaveMemberRs keeps
        /// statusCode as strings.
        /// </summary>
        public int statusCode { set; get; } 
        public string statusDesc { set; get; } 
        public DateTime? statusDate { set; get; } 
        public bool isDefaultAccount { set; get; } 
        public DateTime? registerDate { set; get; } 
    } 
 
    public class GetDataMemberRs 
    { 
        public List<GetMember> getMembers { set; get; } 
    } 
} 
