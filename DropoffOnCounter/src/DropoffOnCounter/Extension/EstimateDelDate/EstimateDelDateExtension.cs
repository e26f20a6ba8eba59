using System;
using System.Globalization;
using System.Linq;
using static DropoffOnCounter.Models.MasterData;

namespace DropoffOnCounter.Extension.EstimateDelDate
{
    public static class EstimateDelDateExtension
    {
        /// <summary>
        /// Today plus the service's transitDay from sMasterData.services, counting only days that are
        /// not active delivery holidays, at the service's commitTime; as "yyyyMMdd HH:mm:ss". An
        /// unknown service gives today at 00:00:00.
        /// </summary>
        public static string GetEstDelDate(this string consignmentNo, string serviceCode)
        {
            MasterServices service = sMasterData.services?.FirstOrDefault(s => s.serviceCode == serviceCode);
            DateTime date = DateTime.Today;
            for (int day = 0; day < (service?.transitDay ?? 0); day++)
            {
                do date = date.AddDays(1);
                while (sMasterData.operationHolidays?.Any(h => h.isActive && h.isDel && h.holidayDate.Date == date) == true);
            }
            return (date + (service?.commitTime.TimeOfDay ?? TimeSpan.Zero)).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The date as printed on labels, e.g. "05/01/2025".
        /// </summary>
        public static string GetEstimateDelDate(this DateTime estDelDate)
        {
            return estDelDate.ToString("dd/MM/yyyy", new CultureInfo("en-US"));
        }
    }
}
