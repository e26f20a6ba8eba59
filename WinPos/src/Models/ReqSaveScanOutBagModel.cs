using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Scan-out of the packages in one bag.
    /// </summary>
    public class ReqSaveScanOutBagModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// Bag No
        /// </summary>
        public string bagNo { get; set; }

        /// <summary>
        /// One row per package scanned out. The list is null until assigned.
        /// </summary>
        public List<ReqSaveScanOutBagDetailModel> scanOutToSave { get; set; }
    }

    /// <summary>
    /// scanOutDatetime is not nullable, so a row left unset goes out as DateTime.MinValue.
    /// </summary>
    public class ReqSaveScanOutBagDetailModel
    {
        /// <summary>
        /// Consignment No
        /// </summary>
        public string consignmentNo { get; set; }

        /// <summary>
        /// Package No
        /// </summary>
        public string packageNo { get; set; }

        /// <summary>
        /// Scan Out Datetime 'yyyy-MM-dd HH:mm:ss'
        /// </summary>
        public DateTime scanOutDatetime { get; set; }
    }
}
