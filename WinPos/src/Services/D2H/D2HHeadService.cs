/*
 * Creates and looks up door-to-home slip headers and changes their status, all through
 * D2HService.PosWeb using the profile's branch and the logged-in user. Header replies carry a
 * list, and only its first entry is used. A failed call gives a null header, an empty search list,
 * or false from a status change. The four status methods differ only in the status constant, plus
 * a reason for deletion.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using WinPos.Const.D2H;
using WinPos.Models;

namespace WinPos.Services.D2H
{
    /// <summary>
    /// The door-to-home slip (D2H No.): created, found, and moved through its statuses.
    /// </summary>
    public static class D2HHeadService
    {
        public static D2HHeader CreateD2HHeaderAPI()
        {
            var request = new D2HCreateRequest { BranchId = Master.oProfile.branchId, UserId = Master.oUser.UserID };
            // Null when the call fails, the reply is not OK, or the header list is missing or
            // empty.
            return D2HService.PosWeb<D2HHeaderResponse>(HttpMethod.Post, "D2H/Header", request)?.D2HHeader?.FirstOrDefault();
        }

        public static D2HHeader GetD2HHeadByD2HNo(string d2hNo)
        {
            // The slip number goes as the d2h_no query value; the result is null under the same
            // conditions as creation.
            return D2HService.PosWeb<D2HHeaderResponse>(HttpMethod.Get, "D2H/Header", query: new Hashtable { { "d2h_no", d2hNo } })?.D2HHeader?.FirstOrDefault();
        }

        public static bool D2HExcuteCompleted(string d2hNo) => SaveStatus(d2hNo, D2HConstant.StatusCompleted, null);

        public static bool D2HExcutePending(string d2hNo) => SaveStatus(d2hNo, D2HConstant.StatusPending, null);

        public static bool D2HExcutePaid(string d2hNo) => SaveStatus(d2hNo, D2HConstant.StatusPaid, null);

        public static bool D2HExcuteDeleted(string d2hNo, string reason) => SaveStatus(d2hNo, D2HConstant.StatusDeleted, reason);

        /// <summary>
        /// The branch's slips still open for scanning.
        /// </summary>
        public static List<D2HSearchD2HNoList> SearchD2HNoList()
        {
            return D2HService.PosWeb<List<D2HSearchD2HNoList>>(HttpMethod.Get, "D2H/Header/Search", query: new Hashtable { { "branch_id", Master.oProfile.branchId } }) ?? new List<D2HSearchD2HNoList>();
        }

        /// <summary>
        /// Shared by the four status methods; the reason is null except for deletion.
        /// </summary>
        private static bool SaveStatus(string d2hNo, int statusId, string reason)
        {
            var request = new D2HSaveRequest
            {
                D2HNo = d2hNo,
                BranchId = Master.oProfile.branchId,
                D2HStatusId = statusId,
                D2HStatusReason = reason,
                UserId = Master.oUser.UserID
            };
            // A change counts as done when the reply returns at least one header; a failed call or
            // an empty list gives false.
            return D2HService.PosWeb<D2HHeaderResponse>(HttpMethod.Post, "D2H/Header/Status", request)?.D2HHeader?.Any() ?? false;
        }
    }
}
