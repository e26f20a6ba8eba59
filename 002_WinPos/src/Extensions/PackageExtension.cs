using System;
using System.Linq;
using WinPos.Models;
using WinPos.Services.Base;

namespace WinPos.Extensions
{
    public static class PackageExtension
    {
        /// <summary>
        /// Pickup day (the next open day when past the cutoff) plus the service's transit days.
        /// </summary>
        public static DateTime GetEstimatedDate(this string serviceCode, bool onTime)
        {
            int transitDay = Master.oMasterData.services?.FirstOrDefault(x => x.serviceCode == serviceCode)?.transitDay ?? 0;
            return ShipmentService.GetEstDelDate(transitDay, ShipmentService.GetPupDate(!onTime));
        }

        /// <summary>
        /// Extra days of an active block-size rule for this package at this postal code, else 0.
        /// </summary>
        public static int AdjustServiceByPostalCode(this string packageId, string postalCode)
        {
            return Master.oMasterData.masterBlockSize?.FirstOrDefault(x => x.postalCode == postalCode && x.packageId == packageId && x.isActive)?.serviceAdjust ?? 0;
        }
    }
}
