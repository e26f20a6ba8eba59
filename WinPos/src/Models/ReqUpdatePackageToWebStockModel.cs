namespace WinPos.Models
{
    /// <summary>
    /// Carries only a branch and a report date. The date is plain text, so its format is whatever
    /// the caller writes.
    /// </summary>
    public class ReqUpdatePackageToWebStockModel
    {
        /// <summary>
        /// Branch.code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// Report Date
        /// </summary>
        public string reportDate { get; set; }
    }
}
