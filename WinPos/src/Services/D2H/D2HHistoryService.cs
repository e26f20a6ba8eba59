/*
 * Fetches the branch's D2H report rows for a date range through the D2H/Report endpoint, with each
 * search field sent as a query value, and returns an empty list rather than null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using WinPos.Models;

namespace WinPos.Services.D2H
{
    public class D2HHistoryService
    {
        /// <summary>
        /// The branch's scanned parcels in a date range, by slip number, sender name or mobile.
        /// </summary>
        public static List<D2HReportModel> GetD2HDetailByD2HNo(D2HHistorySearch search)
        {
            var query = new Hashtable
            {
                { "branch_id", search.BranchID },
                { "date_from", search.DateFrom },
                { "date_to", search.DateTo },
                { "d2h_no", search.D2HNo },
                { "sender_name", search.SenderName },
                { "sender_mobile", search.SenderMobile }
            };
            // Both a null response and a response with a null D2HReport give an empty list, so
            // callers can bind the result without checking for null.
            return D2HService.PosWeb<D2HReportSearchResponse>(HttpMethod.Get, "D2H/Report", query: query)?.D2HReport ?? new List<D2HReportModel>();
        }
    }
}
