using System;
using System.Collections.Generic;
using WinPos.Models;

namespace WinPos.Common
{
    /// <summary>
    /// Shop-wide state of the program. The cutoff and the Acrobat path are the library's
    /// (WinPos.Common.Base.ShopCommon), read through here.
    /// </summary>
    public static class ShopCommon
    {
        public static DateTime autoCutoffDateTime => Base.ShopCommon.autoCutoffDateTime;
        public static string AdobeAcrobatAppPath { get => Base.ShopCommon.AdobeAcrobatAppPath; set => Base.ShopCommon.AdobeAcrobatAppPath = value; }

        public static List<MasterPackage> MasterPackageItem = new List<MasterPackage>();
        public static List<AutoBookingModel> AutoBookings = new List<AutoBookingModel>();
        public static int? autoBookingDelayMinute = null;
        public static List<DimensionHistoryModel> DimensionHistories = new List<DimensionHistoryModel>();
        public static List<BestServiceAvailableModel> MasterBestServiceAvailable = new List<BestServiceAvailableModel>();
    }
}
