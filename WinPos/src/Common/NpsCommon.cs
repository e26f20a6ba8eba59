/*
 * Holds shared static state with no logic of its own; every property starts at null, false or zero
 * until some caller assigns it, and all callers read and write the same values.
 */
using System;
using System.Collections.Generic;
using WinPos.Models;

namespace WinPos.Common
{
    public class NpsCommon
    {
        public static DateTime? NpsDate { get; set; }
        public static string ReceiptNo { get; set; }
        public static string MobileNo { get; set; }
        public static bool IsIndividualMember { get; set; }
        public static bool IsShowRefNo { get; set; }
        public static int Id { get; set; }
        public static string QrCodeUrl { get; set; }
        public static int? QuotaPerDay { get; set; }
        public static int? QuotaPerBranch { get; set; }
        public static DateTime? StartDate { get; set; }
        public static DateTime? EndDate { get; set; }
        /// <summary>
        /// These are nullable, so null means no value was set, which differs from a remainder of
        /// zero.
        /// </summary>
        public static int? QuotaPerDayRemainder { get; set; }
        public static int? QuotaPerBranchRemainder { get; set; }

        /// <summary>
        /// This list stays null until assigned, so readers must check before enumerating it.
        /// </summary>
        public static List<ConfigNpsResultModel> ConfigNps { get; set; }

        public static List<QuotaRemainderResultModel> QuotaRemainder { get; set; }

    }
}
