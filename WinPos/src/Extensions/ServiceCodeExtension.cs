/*
 * Derives delivery service codes from daily postal code capacity and converts between service
 * codes and numeric levels. GetServiceCode asks CalculateCapacityServerCode whether the postal
 * code is full on the given date. If it is, the code is downgraded through AddServiceCode and the
 * check repeats for the following day. The capacity check reads masterPostalCodeCapacities from
 * the shared master data, and it logs and returns false on any exception. ConvertLvServicetoCode
 * and ServiceCodeLv map levels 1 to 5 to and from codes.
 */
using System;
using System.Linq;
using WinPos.Log;

namespace WinPos.Extensions
{
    public static class ServiceCodeExtension
    {
        static private readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        static private System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");

        public static string GetServiceCode(string serviceCode, string postalCode, DateTime dateTime)
        {
            bool isCapcacityPostalCode = CalculateCapacityServerCode(postalCode, dateTime);
            if (isCapcacityPostalCode)
            {
                serviceCode = AddServiceCode(serviceCode);
                // Recursion continues day by day and stops only at a date not marked full. For ND
                // with Monday and Tuesday both full, Monday gives 2D and Tuesday gives 3D, and
                // Wednesday, if not full, returns 3D.
                serviceCode = GetServiceCode(serviceCode, postalCode, dateTime.AddDays(1));
            }

            return serviceCode;
        }

        public static Boolean CalculateCapacityServerCode(string postalCode, DateTime dateTime)
        {
            Boolean isCapcacityPostalCode = false;

            try
            {
                if (Models.Master.oMasterData.masterPostalCodeCapacities != null && Models.Master.oMasterData.masterPostalCodeCapacities.Count > 0)
                {
                    // Dates are compared as dd/MM/yyyy strings, so time of day is ignored. With no
                    // matching record, FirstOrDefault returns false, which means not full.
                    isCapcacityPostalCode = Models.Master.oMasterData.masterPostalCodeCapacities.Where(x => x.postalCode == postalCode && x.transactionDate.ToString("dd/MM/yyyy", enGB).Equals(dateTime.ToString("dd/MM/yyyy", enGB))).Select(x => x.isFull).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error("CalculateCapacityServerCode Error : " + ex?.ToString());
                isCapcacityPostalCode = false;
            }
            return isCapcacityPostalCode;
        }

        private static string AddServiceCode(string serviceCode)
        {
            switch (serviceCode)
            {
                case "AM":
                case "ND":
                    serviceCode = "2D";
                    break;
                case "2D":
                    serviceCode = "3D";
                    break;
                // Every other code, including 3D and slower ones, becomes 3D.
                default:
                    serviceCode = "3D";
                    break;

            }
            return serviceCode;
        }

        public static string ConvertLvServicetoCode(this Int32 lv)
        {
            string serviceCode = "5D";
            switch (lv)
            {
                case 1:
                    serviceCode = "ND";
                    break;
                case 2:
                    serviceCode = "2D";
                    break;
                case 3:
                    serviceCode = "3D";
                    break;
                case 4:
                    serviceCode = "4D";
                    break;
                case 5:
                    serviceCode = "5D";
                    break;
                // Levels outside 1 to 5 map to 5D.
                default:
                    serviceCode = "5D";
                    break;
            }

            return serviceCode;
        }

        public static Int32 ServiceCodeLv(this string serviceCode)
        {
            Int32 lv = 0;
            switch (serviceCode)
            {
                // SD and SD2000 share level 1 with ND, so converting that level back yields ND.
                // Unknown codes give 0.
                case "ND":
                case "SD":
                case "SD2000":
                    lv = 1;
                    break;
                case "2D":
                    lv = 2;
                    break;
                case "3D":
                    lv = 3;
                    break;
                case "4D":
                    lv = 4;
                    break;
                case "5D":
                    lv = 5;
                    break;
                default:
                    lv = 0;
                    break;
            }
            return lv;
        }
    }
}
