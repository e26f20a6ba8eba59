/*
 * Describes a daily summary reply: a status list plus separate lists for totals and
 * per-transaction details of top-ups and payments. All lists start null, and every daily_date is
 * nullable, so a row may carry no date.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class LinePaySummaryInfoRs
    {
        /// <summary>
        /// The status_code and status_desc pairs come as a list, so one reply can carry more than
        /// one status entry.
        /// </summary>
        public List<LinePaySummaryInfoStatusRs> info { get; set; }
        public List<DailySumTopupRs> DailySumTopup { get; set; }
        public List<DailySumTopupDetailRs> DailySumTopupDetail { get; set; }
        public List<DailySumPaymentRs> DailySumPayment { get; set; }
        public List<DailySumPaymentDetailRs> DailySumPaymentDetail { get; set; }
    }

    public class LinePaySummaryInfoStatusRs
    {
        public string status_code { get; set; }
        public string status_desc { get; set; }
    }

    /// <summary>
    /// Same three members as DailySumPaymentRs, but a distinct type, so a value of one can't be
    /// assigned to the other.
    /// </summary>
    public class DailySumTopupRs
    {
        public string daily_branch { get; set; }
        public double daily_amount { get; set; }
        public DateTime? daily_date { get; set; }
    }

    public class DailySumTopupDetailRs
    {
        public string daily_branch { get; set; }
        public string transaction_id { get; set; }
        public string transaction_ref { get; set; }
        public string transaction_type { get; set; }
        public string reference_no { get; set; }
        public string return_code { get; set; }
        public string order_id { get; set; }
        public double daily_amount { get; set; }
        public DateTime? daily_date { get; set; }
    }

    public class DailySumPaymentRs
    {
        public string daily_branch { get; set; }
        public double daily_amount { get; set; }
        public DateTime? daily_date { get; set; }
    }

    public class DailySumPaymentDetailRs
    {
        public string daily_branch { get; set; }
        public string trans_id { get; set; }
        /// <summary>
        /// Kept as a string, not a bool, so a check must compare text.
        /// </summary>
        public string is_void { get; set; }
        public string confirm_code { get; set; }
        public string order_id { get; set; }
        public string oneTimeKey { get; set; }
        public double daily_amount { get; set; }
        public DateTime? daily_date { get; set; }
    }
}
