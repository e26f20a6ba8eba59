/*
 * Static properties keep their values for the life of the process, so every screen reads the same
 * objects. The lists start empty rather than null. Among the single-record properties, only
 * CurrentScanQR starts set; the rest are null until assigned.
 */
using System.Collections.Generic;
using WinPos.Models;

namespace WinPos.Common
{
    /// <summary>
    /// The door-to-home screens' shared session state: the open slip, the scan in progress and the
    /// lists the tabs search; D2HService.D2HClearAllCommon resets it.
    /// </summary>
    public static class D2HDto
    {
        /// <summary>
        /// Null until something assigns a slip, so readers must check it before use.
        /// </summary>
        public static D2HHeader CurrentD2HHead { get; set; }
        public static D2HScanQR CurrentScanQR { get; set; } = new D2HScanQR();
        public static D2HScanResponse CurrentScanResponse { get; set; }
        public static D2HPackage CurrentScanPackage { get; set; }
        public static MasterRateSurcharge SelectedPackage { get; set; }
        /// <summary>
        /// Every setter is public, so a list can be replaced outright; code still holding the old
        /// list reference then sees stale contents.
        /// </summary>
        public static List<D2HDetail> CurrentD2HDetail { get; set; } = new List<D2HDetail>();
        public static List<D2HScannedMember> CurrentMemberLists { get; set; } = new List<D2HScannedMember>();
        public static List<D2HShipmentModel> SaveScanQueue { get; set; } = new List<D2HShipmentModel>();
        public static List<D2HScanQR> SIPComplete { get; set; } = new List<D2HScanQR>();
        public static List<D2HPaymentModel> D2HPaymentSearch { get; set; } = new List<D2HPaymentModel>();
        public static List<D2HManageItem> D2HManageItem { get; set; } = new List<D2HManageItem>();
        public static List<D2HReportModel> D2HReports { get; set; } = new List<D2HReportModel>();
        public static List<D2HCostTypeModel> D2HCostTypes { get; set; } = new List<D2HCostTypeModel>();
        public static List<D2HPriceZoneModel> D2HPriceZones { get; set; } = new List<D2HPriceZoneModel>();
        public static List<D2HCodTypeModel> D2HCODTypes { get; set; } = new List<D2HCodTypeModel>();
    }
}
