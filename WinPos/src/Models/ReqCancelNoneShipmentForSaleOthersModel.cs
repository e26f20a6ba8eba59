namespace WinPos.Models
{
    /// <summary>
    /// Cancels one extra-item sale by its receipt or invoice number. remark carries the reason
    /// given for the cancellation.
    /// </summary>
    public class ReqCancelNoneShipmentForSaleOthersModel
    {
        /// <summary>
        /// Branch Code
        ///
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// Receipt No.,
        /// Invoice No.
        ///
        /// </summary>
        public string receiptNo { get; set; }

        /// <summary>
        /// User Id
        ///
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// Remark (Cancel Reason)
        ///
        /// </summary>
        public string remark { get; set; }
    }
}
