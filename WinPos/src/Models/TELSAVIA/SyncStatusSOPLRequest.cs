/*
 * Batch body holding a "listData" array of SyncStatusSOPLDetail. Each detail describes one package
 * by batch, barcode, zone, request id, waybill and package position, and gets user, branch and
 * source defaults when it is created.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.TELSAVIA
{
    public class SyncStatusSOPLRequest
    {
        [JsonProperty("listData")]
        public List<SyncStatusSOPLDetail> SyncStatusSOPLDetailLists { get; set; }
    }

    public class SyncStatusSOPLDetail
    {
        [JsonProperty("batchNumber")]
        public string BatchNumber { get; set; }
        [JsonProperty("consignmentBarcode")]
        public string ConsignmentBarcode { get; set; }
        [JsonProperty("destZoneCode")]
        public string DestZoneCode { get; set; }
        /// <summary>
        /// The package number and total are strings here, so callers format them. For example, the
        /// first of three packages is "1" and "3".
        /// </summary>
        [JsonProperty("packageNo")]
        public string PackageNo { get; set; }
        [JsonProperty("requestID")]
        public string RequestID { get; set; }
        [JsonProperty("totalPackage")]
        public string TotalPackage { get; set; }
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// CreatedBy and PersonIncharge both read Master.oUser.UserID at construction, so a user
        /// must be set before details are built. LocationDC likewise needs Master.oProfile loaded.
        /// </summary>
        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; } = Master.oUser.UserID;
        [JsonProperty("locationDC")]
        public string LocationDC { get; set; } = Master.oProfile.branchId;
        [JsonProperty("personIncharge")]
        public string PersonIncharge { get; set; } = Master.oUser.UserID;
        [JsonProperty("sourceName")]
        public string SourceName { get; set; } = "DRABENEX_POS_Serverless";
    }
}
