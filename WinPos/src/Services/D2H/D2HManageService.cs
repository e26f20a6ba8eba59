using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using WinPos.Models;

namespace WinPos.Services.D2H
{
    public static class D2HManageService
    {
        /// <summary>
        /// The branch's slips (one row a parcel) by number, creation date, sender mobile or name.
        /// </summary>
        public static List<D2HManageHeader> SearchD2HManageHeaderList(string d2hNo, string createDate, string senderMobile, string senderName)
        {
            var query = new Hashtable
            {
                { "branch_id", Master.oProfile.branchId },
                { "d2h_no", d2hNo },
                { "create_date", createDate },
                { "sender_mobile", senderMobile },
                { "sender_name", senderName }
            };
            return D2HService.PosWeb<List<D2HManageHeader>>(HttpMethod.Get, "D2H/Manage", query: query) ?? new List<D2HManageHeader>();
        }
    }
}
