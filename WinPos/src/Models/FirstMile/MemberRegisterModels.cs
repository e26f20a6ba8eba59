/*
 * Request and reply shapes for signing up a club member and for recording a member-service
 * rejection keyed by mobile number. Both requests carry the branch and user ids.
 */
namespace WinPos.Models.FirstMile
{
    /// <summary>
    /// A DRABENEX club sign-up, mostly read from the citizen ID card.
    /// </summary>
    public class ReqRegisMember
    {
        public string mobileNo { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string citizenType { get; set; }
        public string citizenId { get; set; }
        /// <summary>
        /// birthdate is a string, so its format is whatever the caller supplies.
        /// </summary>
        public string birthdate { get; set; }
        public string address { get; set; }
        public string subdistrict { get; set; }
        public string district { get; set; }
        public string province { get; set; }
        public string gender { get; set; }
        public string branchID { get; set; }
        public string userID { get; set; }
    }

    public class ReqMemberServiceReject
    {
        public string mobileNo { get; set; }
        public string branchID { get; set; }
        public string userID { get; set; }
    }

    /// <summary>
    /// Has no members, so an instance carries no data.
    /// </summary>
    public class ResMemberServiceReject
    {
    }
}
