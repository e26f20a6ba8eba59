/*
 * Holds application-wide mutable state in static fields: cutoff times, an application path, and
 * the master category, item and package lists that any code can read or replace.
 */
using DropoffOnCounter.Models;
using System;
using System.Collections.Generic;
using WinPos.Models;

namespace WinPos.Common.Base
{
    public static class ShopCommon
    {
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, which works as a not-yet-set marker for both
        /// cutoff fields.
        /// </summary>
        public static DateTime cutoffDateTime = default(DateTime);
        public static DateTime autoCutoffDateTime = default(DateTime);

        /// <summary>
        /// Being nullable, this field uses null rather than MinValue to mean unset.
        /// </summary>
        public static DateTime? CutoffTimeToday = default(DateTime?);
        public static string AdobeAcrobatAppPath = null;
        /// <summary>
        /// The lists start empty rather than null, so they can be enumerated before any data is
        /// loaded.
        /// </summary>
        public static List<MasterProductCategories> MasterProductCategories = new List<MasterProductCategories>();
        public static List<MasterProductItem> MasterProductItem = new List<MasterProductItem>();
        public static List<MasterPackage> MasterPackageItem = new List<MasterPackage>();
    }
}
