namespace WinPos.Models
{
    /// <summary>
    /// Request recording a cash-on-delivery account change on one consignment. vasId and vasDesc
    /// travel as a pair: 'B' goes with 'COD Change Account'. All fields are strings, so an unset
    /// one is null, not empty.
    /// </summary>
    public class ReqSaveCodChangeAccount
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// Consignment No
        /// </summary>
        public string consignmentNo { get; set; }

        /// <summary>
        /// CodAccount Id
        /// </summary>
        public string codAccountId { get; set; }

        /// <summary>
        /// ApproveBy User Id
        /// </summary>
        public string approveBy { get; set; }

        /// <summary>
        /// Vad Id
        /// ‘B’ mean COD Change Account in pass
        /// </summary>
        public string vasId { get; set; }

        /// <summary>
        /// Vad Description
        /// ‘COD Change Account’ mean COD Change Account in pass
        /// </summary>
        public string vasDesc { get; set; }

        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// Computer Name
        /// </summary>
        public string computerName { get; set; }
    }
}
