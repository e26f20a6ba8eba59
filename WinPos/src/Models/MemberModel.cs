 
/*
 * Flattens a member into one record: contact, identity, bank account, status, surcharge, billing
 * address, member, citizen and cod types, and a goods description. Most values are strings,
 * including dates such as RegisterDate, StatusDate and Inactive_Date and GoodsProductPrice, so
 * formatting and parsing fall to the code that uses them. The typed fields are the two surcharge
 * doubles, TotalPoint, a nullable GoodsQty that stays null when unknown, and five bool flags.
 */
namespace WinPos.Models 
{ 
    public class MemberModel 
    { 
        public string MemberNo { set; get; } 
        /// <summary>
        /// Held as a string, whereas GetMember and SaveMemberRq hold isDefaultAccount as a bool, so
        /// mapping between those types needs a conversion.
        /// </summary>
        public string IsDefaultAccount { set; get; } 
        public string StatusDesc { set; get; } 
        public string AccountName { set; get; } 
        public string BankAccountNickName { set; get; } 
        public string AccountNo { set; get; } 
        public string CustomerGroup { set; get; } 
        public string MemberID { set; get; } 
        public string MemberName { set; get; } 
        public string Mobile1 { set; get; } 
        public string Email { set; get; } 
        public string RegisterDate { set; get; } 
        public string CitizenID { set; get; } 
        public string BankBranch { set; get; } 
        public string BankCode { set; get; } 
        public string BankName { set; get; } 
        /// <summary>
        /// Held as a string here but as an int in GetMember and SaveMemberRq.
        /// </summary>
        public string StatusCode { set; get; } 
        public string StatusDate { set; get; } 
        public double Surcharge { set; get; } 
        public double MinimumSurcharge { set; get; } 
        public string AccountCode { set; get; } 
        public string Mobile2 { set; get; } 
        public int TotalPoint { set; get; } 
        public string RabbitCardID { set; get; } 
        public string Gender { set; get; } 
        public string Birthday { set; get; } 
        public bool CitizenIDSubmitted { set; get; } 
        public bool BookBankSubmitted { set; get; } 
        public bool CompanySubmitted { set; get; } 
        public string BranchID { set; get; } 
        public bool Inactive { set; get; } 
        public string Inactive_Date { set; get; } 
        public string Inactive_Remark { set; get; } 
        public string CODRegisterDate { set; get; } 
        public string Remark { set; get; } 
        /// <summary>
        /// Sits beside the Billing fields below, and nothing here checks those fields against it.
        /// </summary>
        public bool IsValidBillingAddress { set; get; } 
        public string BillingName { set; get; } 
        public string BillingEmail { set; get; } 
        public string BillingPhoneNo { set; get; } 
        public string BillingAddress { set; get; } 
        public string BillingZipCode { set; get; } 
        public string BillingBranchCode { set; get; } 
        public string BillingTaxType { set; get; } 
        public string BillingTaxID { set; get; } 
        /// <summary>
        /// These three names start in lowercase, unlike the PascalCase members around them, so any
        /// name-based mapping must use them as written.
        /// </summary>
        public string memberType { set; get; } 
        public string citizenType { set; get; } 
        public string codType { set; get; } 
        public string GoodsType { set; get; } 
        public string GoodsTypeDetail { set; get; } 
        public string GoodsProductName { set; get; } 
        public string GoodsProductPrice { set; get; } 
        public int? GoodsQty { set; get; } 
        public string GoodsUnit { set; get; } 
        public string GoodsColor { set; get; } 
    } 
} 
