using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// One scale check at one counter. counterNo, isPass and dateVerifyWeightScale are value types,
    /// so when unset they go out as 0, false and DateTime.MinValue.
    /// </summary>
    public class ReqSaveVerifyWeightScale
    {
        /// <summary>
        ///  Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// COUNTER Number Ex. 1, 2, 3
        /// </summary>
        public int counterNo { get; set; }

        /// <summary>
        /// Brand Name Weight Scale Ex. DIEHL
        /// </summary>
        public string brandWeightScale { get; set; }

        /// <summary>
        /// Brand Serial  Weight Scale
        /// </summary>
        public string serialWeightScale { get; set; }

        /// <summary>
        /// createdBy
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// Remark Ex. -
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        ///  isPass
        /// </summary>
        public bool isPass { get; set; }

        /// <summary>
        /// Date time verify weight scale 'yyyy-MM-dd HH:mm:ss'
        /// </summary>
        public DateTime dateVerifyWeightScale { get; set; }

        /// <summary>
        /// One row per reference weight tested. This is null until assigned.
        /// </summary>
        public List<ReqSaveVerifyWeightScaleDetail> verifyWeightScaleDetails { get; set; }
    }

    /// <summary>
    /// Weights are strings, so units and decimal format must match what the service expects. Each
    /// row has its own isPass, separate from the one on the whole check.
    /// </summary>
    public class ReqSaveVerifyWeightScaleDetail
    {
        /// <summary>
        /// standardType
        /// </summary>
        public string standardType { get; set; }

        /// <summary>
        /// standardSerial
        /// </summary>
        public string standardSerial { get; set; }

        /// <summary>
        /// standardWeight
        /// </summary>
        public string standardWeight { get; set; }

        /// <summary>
        /// actualWeight
        /// </summary>
        public string actualWeight { get; set; }

        /// <summary>
        ///  isPass
        /// </summary>
        public bool isPass { get; set; }
    }
}
