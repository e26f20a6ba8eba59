using System;
using WinPos.Models;

namespace WinPos.Services
{
    public static class ShopService
    {
        /// <summary>
        /// Sets the shop-wide values that come with the master data: today's cut-off
        /// (Profile.cutoffTime, "HH:mm") and the auto cut-off delayMinuteAutoCutOff minutes later.
        /// </summary>
        public static void SetAllCommon()
        {
            var cutoff = DateTime.Today.Add(TimeSpan.Parse(Master.oProfile.cutoffTime));
            Common.Base.ShopCommon.cutoffDateTime = cutoff;
            Common.Base.ShopCommon.autoCutoffDateTime = cutoff.AddMinutes(Master.oProfile.delayMinuteAutoCutOff ?? 0);
        }
    }
}
