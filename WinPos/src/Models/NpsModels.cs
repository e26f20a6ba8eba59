/*
 * Shapes for the NPS survey flow: the config with its quotas and date window, remaining quota, a
 * create request with its new id, and the QR link with dates.
 */
using System;

namespace WinPos.Models
{
    public class ConfigNpsResultModel
    {
        public int Id { get; set; }
        public int? QuotaPerDay { get; set; }
        public int? QuotaPerBranch { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Url { get; set; }
    }

    public class QuotaRemainderResultModel
    {
        /// <summary>
        /// Nullable remainders, so a missing quota reads as null rather than 0.
        /// </summary>
        public int? QuotaPerDayRemainder { get; set; }
        public int? QuotaPerBranchRemainder { get; set; }
    }

    public class CreateNpsModel
    {
        public int NpsId { get; set; }
        public string BranchId { get; set; }
        public string MobileNo { get; set; }
        public string ReceiptNo { get; set; }
    }

    /// <summary>
    /// Adds nothing to CreateNpsModel, so a reprint sends the same four fields as a create.
    /// </summary>
    public class NpsReprintReceiptModel : CreateNpsModel
    {
    }

    public class CreateNpsResultModel
    {
        public string NewId { get; set; }
    }

    public class NpsResultModel
    {
        public string NpsQrCodeUrl { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
