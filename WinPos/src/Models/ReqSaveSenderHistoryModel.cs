namespace WinPos.Models
{
    /// <summary>
    /// Sender identity saved with the branch. identificationNo holds either an ID card or a
    /// passport number, and no field says which. Thai and English name parts are kept separately.
    /// fullAddress travels beside the split address parts, and nothing here keeps the two in step.
    /// All three dates are text, so their format is set by the caller.
    /// </summary>
    public class ReqSaveSenderHistoryModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        ///  ID Card , Passport 
        /// </summary>
        public string identificationNo { get; set; }
        /// <summary>
        /// Name-Title-Thai
        /// </summary>
        public string thPrefix { get; set; }
        /// <summary>
        /// First Name-Thai
        /// </summary>
        public string thFirstname { get; set; }
        /// <summary>
        /// Last Name-Thai
        /// </summary>
        public string thLastname { get; set; }
        /// <summary>
        /// Name-Title-English
        /// </summary>
        public string enPrefix { get; set; }
        /// <summary>
        /// First Name-English
        /// </summary>
        public string enFirstname { get; set; }
        /// <summary>
        /// Last Name-English
        /// </summary>
        public string enLastname { get; set; }
        /// <summary>
        /// Gender
        /// </summary>
        public string gender { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        public string fullAddress { get; set; }
        /// <summary>
        /// House No
        /// </summary>
        public string addrHouseNo { get; set; }
        /// <summary>
        /// Moo
        /// </summary>
        public string addrVillageNo { get; set; }
        /// <summary>
        /// Lane
        /// </summary>
        public string addrLane { get; set; }
        /// <summary>
        /// Street
        /// </summary>
        public string addrRoad { get; set; }
        /// <summary>
        /// Sub-district
        /// </summary>
        public string addrTambol { get; set; }
        /// <summary>
        /// District
        /// </summary>
        public string addrAmphur { get; set; }
        /// <summary>
        /// Province
        /// </summary>
        public string addrProvince { get; set; }
        /// <summary>
        /// Date of Issue
        /// </summary>
        public string dateOfIssue { get; set; }
        /// <summary>
        /// Date of Expire
        /// </summary>
        public string dateOfExpire { get; set; }
        /// <summary>
        /// Date of BirthDay
        /// </summary>
        public string dateOfBirthDay { get; set; }
    }
}
