/*
 * Lists COD accounts: DisplayCODAccountList wraps DisplayCODAccount rows, each with contact,
 * address, zipcode, branch code and tax fields.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class DisplayCODAccountList
    {
        public List<DisplayCODAccount> displayCODAccount { get; set; }
    }

    public class DisplayCODAccount 
    {
        /// <summary>
        /// A separate int beside id, and nothing here ties it to the row's position in the list.
        /// </summary>
        public int no { get; set; }
        public int id { set; get; }
        public string memberId { set; get; }
        public string name { set; get; }
        public string email { set; get; }
        public string phoneNo { set; get; }
        public string address { set; get; }
        public string zipcode { set; get; }
        public string branchCode { set; get; }
        public string taxType { set; get; }
        public string taxId { set; get; }
    }
}
