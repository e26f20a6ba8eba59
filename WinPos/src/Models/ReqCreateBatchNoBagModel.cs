using System;

namespace WinPos.Models
{
    /// <summary>
    /// batchType is read only for scan-in batches. D, S and O are its accepted codes.
    /// </summary>
    public class ReqCreateBatchNoBagModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// Bag No
        /// </summary>
        public string bagNo { get; set; }

        /// <summary>
        /// Only use Batch Type = SCAN_IN
        /// D = DISPATCH INTERNAL, S = STASH WALL, O = OPERATION
        /// </summary>
        public string batchType { get; set; }
    }
}
