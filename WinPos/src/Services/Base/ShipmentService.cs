/*
 * Computes shipment service codes and dates and calls the shipment web API for issues, EDI
 * consignment info and consignment lookups. GetServiceCode turns a postal code's transit days,
 * plus capacity and package adjustments, into a service code from master data. Pickup, SOP and
 * estimated delivery dates are derived from the current time, the branch opening days and the hold
 * settings. API calls share one static RequestAPI, the serverless app credentials and the ApiUrl
 * app setting, and log each request and response.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Shipment;
using static WinPos.Const.PaymentConst;
using static WinPos.Models.Shipment.ShipmentIssueModel;

namespace WinPos.Services.Base
{
    public static class ShipmentService
    {
        private static WebAPIUtil _api = new WebAPIUtil();
        private static readonly Config _config = new Config();
        /// <summary>
        /// This single RequestAPI instance is shared by every call in this class, unlike the
        /// per-call instance used for CMS requests.
        /// </summary>
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        private static readonly ILogService _log = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Formatting with en-US keeps the year in the Gregorian calendar with Latin digits,
        /// whatever the machine's current culture is.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        public static ShipmentIssueModel GetShipmentIssue(string issueDate)
        {
            Hashtable paramRequest = new Hashtable()
            {
                { "issueDate", issueDate }
            };
            // Issues are fetched for the current profile's branch, with issueDate as the only
            // query value.
            return _api.GetWebAPI<ShipmentIssueModel>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Shipment", "issue", _config.getAppIDServerless(), _config.getAppKeyServerless(), Master.oProfile.branchId, paramRequest);
        }
        public static string GetEstimatedDate(string serviceCode, bool onTime)
        {
            // The result is the yyyy-MM-dd text of the date returned by the GetEstimatedDate
            // extension.
            return serviceCode.GetEstimatedDate(onTime).ToString("yyyy-MM-dd", _enUS);
        }

        public static string GetServiceCode(string postalCodeId, string packageId = "", D2HScannedMember d2hMember = null)
        {
            var serviceCode = "5D";
            string postalCode = postalCodeId.GetPostalCode();

            // With the new best-service feature on, the code comes straight from
            // MasterBestServiceAvailable for the recipient postal code, defaulting to "3D", and no
            // adjustments are applied.
            if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedNewBSA))
            {
                return Common.ShopCommon.MasterBestServiceAvailable?.FirstOrDefault(x => x.RecipientPostalCode == postalCode)?.ServiceCode ?? "3D";
            }

            MasterPostalCode postalCodeInfo = postalCodeId.GetPostalCodeInfo();
            // The initial "5D" is replaced here, possibly by null when no postal code info is
            // found; GetDayOfTransit then maps null to 5.
            serviceCode = postalCodeInfo?.serviceCode;

            if (string.IsNullOrWhiteSpace(d2hMember?.IndividualServiceCode)) //ลูกค้าทั่วไป
            {
                int dayOfTransit = GetDayOfTransit(serviceCode);

                // Capacity and package adjustments apply only to non-individual members whose tier
                // is not in the skip list; a null member counts as non-individual with an empty
                // tier.
                if (!(d2hMember?.IsIndividual ?? false) && !TierConst.SkipWaterGateTierList.Contains((d2hMember?.Tier ?? string.Empty).ToUpper()))
                {
                    string MessageAlert = string.Empty;

                    int adj = PostalCodeService.GetAdjustDay(postalCode, ref MessageAlert);
                    if (adj > 0)
                    {
                        dayOfTransit += adj;
                    }

                    adj = packageId.AdjustServiceByPostalCode(postalCode);
                    if (adj > 0)
                    {
                        dayOfTransit += adj;
                    }
                }

                // The total is capped at 5 days; for example a "2D" postal code with a capacity
                // adjustment of 2 and a package adjustment of 1 gives 5, and one more day would
                // still give 5.
                if (dayOfTransit > 5)
                {
                    dayOfTransit = 5;
                }

                // Among services with exactly that transit day, the one with the latest commitTime
                // wins; if none matches, the postal code's own service code is returned.
                var oService = Master.oMasterData.services?.OrderByDescending(t => t.commitTime).FirstOrDefault(s => s.transitDay == dayOfTransit);
                return oService == null ? serviceCode : oService.serviceCode;
            }
            else //ลูกค้า Individual
            {
                // For individual customers the services are sorted by transitDay and then
                // commitTime, both descending, and the first whose code matches either the
                // member's code or the postal code's code is taken, so the slower of the two
                // matching codes is chosen.
                var service = Master.oMasterData.services
                    .OrderByDescending(c => c.transitDay)
                    .ThenByDescending(c => c.commitTime)
                    .FirstOrDefault(x => x.serviceCode == d2hMember?.IndividualServiceCode || x.serviceCode == serviceCode);

                return service == null ? serviceCode : service.serviceCode;
            }
        }

        /// <summary>
        /// Any code other than ND, 2D, 3D or 4D, including null, is treated as 5 days.
        /// </summary>
        private static int GetDayOfTransit(this string serviceCode)
        {
            switch (serviceCode)
            {
                case "ND":
                    return 1;
                case "2D":
                    return 2;
                case "3D":
                    return 3;
                case "4D":
                    return 4;
                default:
                    return 5;
            }
        }

        /// <summary>
        /// Advances the date one day at a time while the branch is closed on that weekday. A break
        /// only leaves the switch, so later loop passes re-check the same open day and keep it.
        /// After seven closed days the date returned is one week later, with the time of day
        /// unchanged.
        /// </summary>
        public static DateTime CalPupDate(DateTime pupdate)
        {
            for (int i = 0; i < 7; i++)
            {
                switch (pupdate.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        if (!Master.oMasterData.branchOpen.isOpenMon)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (!Master.oMasterData.branchOpen.isOpenTue)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (!Master.oMasterData.branchOpen.isOpenWed)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (!Master.oMasterData.branchOpen.isOpenThu)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (!Master.oMasterData.branchOpen.isOpenFri)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (!Master.oMasterData.branchOpen.isOpenSat)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                    case DayOfWeek.Sunday:
                        if (!Master.oMasterData.branchOpen.isOpenSun)
                        {
                            pupdate = pupdate.AddDays(1);
                            continue;
                        }
                        break;
                }
            }
            
            return pupdate;
        }

        /// <summary>
        /// With a late cutoff the pickup is the next open day starting from tomorrow; otherwise it
        /// is now, moved to tomorrow only when today is a closed Sunday, without checking whether
        /// Monday is open.
        /// </summary>
        public static DateTime GetPupDate(bool cutoffLate)
        {
            DateTime pPupDate = DateTime.Now;
            if (cutoffLate)
            {
                pPupDate = CalPupDate(DateTime.Now.AddDays(1));                
            }
            else if (pPupDate.DayOfWeek == DayOfWeek.Sunday && !Master.oMasterData.branchOpen.isOpenSun)
            {
                pPupDate = DateTime.Now.AddDays(1);
            }

            return pPupDate;
        }

        public static DateTime GetSOPDate(MasterPostalCode PostalCodeinfo, string ServiceCode, D2HScannedMember D2HMember)
        {
            int Adj = 0;
            // D2HMember and its Tier are read without null checks, so callers must pass a member
            // that has a tier. Any positive SOP adjustment becomes a hold of exactly one day.
            if (!D2HMember.IsIndividual && !TierConst.SkipWaterGateTierList.Contains(D2HMember.Tier.ToUpper()))
            {
                string MessageAlert = string.Empty;

                int adj = PostalCodeService.GetAdjustSOPDay(PostalCodeinfo.postalCode, ref MessageAlert);
                if (adj > 0)
                {
                    Adj = 1;
                }
            }

            // Without the branch SOP hold flag, or when the requested service code equals the
            // postal code's own code, the SOP date is now; otherwise it is now plus the 0- or
            // 1-day hold.
            if (Master.oMasterData.branchConfig.isHoldSop == true)
            {
                string postalServiceCode = PostalCodeinfo.serviceCode;
                if (postalServiceCode == ServiceCode)
                {
                    return DateTime.Now;
                }
                else
                {
                    return DateTime.Now.AddDays(Adj);
                }
            }
            else
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Zero or negative delTime returns pupdate unchanged; for example delTime 2 on a Monday
        /// gives Wednesday.
        /// </summary>
        public static DateTime GetEstDelDate(int delTime, DateTime pupdate)
        {
            DateTime helper = pupdate;
            if (delTime > 0)
            {
                helper = helper.AddDays(delTime);
            }

            return helper;
        }

        /// <summary>
        /// Posts the branch id and receipt number; success means the API returned any non-blank
        /// string.
        /// </summary>
        public static bool SendEDIConsignmentInfo(string receiptNo)
        {
            
            try
            {
                var apiRequestModel = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "MDE/ConsignmentInfo",
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Data = new { branchId = Master.oProfile.branchId, receiptNo = receiptNo }
                };

                //Write log
                _log.Info(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"RequestAPI: {Newtonsoft.Json.JsonConvert.SerializeObject(apiRequestModel.Data)}"));

                var dataReturns = _requestAPI.Send<string>(apiRequestModel);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"ResponseAPI: {Newtonsoft.Json.JsonConvert.SerializeObject(dataReturns)}"));

                return !string.IsNullOrWhiteSpace(dataReturns);
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"Exception: {ex.Message}"));
                // Failure is logged and rethrown as a plain Exception with only the original
                // message, so the original exception type and stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Shows a status-specific warning dialog and returns false when the consignment already
        /// exists with status 1 to 4. An empty status, any other status, or a failed lookup (which
        /// yields an empty TbShipment) returns true.
        /// </summary>
        public static bool CheckDuplicateConsignmentNo(string consignment_no)
        {
            TbShipment shipment = GetShipmentAPI(consignment_no);

            if(string.IsNullOrWhiteSpace(shipment?.Status) == false)
            {
                switch (shipment?.Status ?? "")
                {
                    case "1":
                        MessageBox.Show("เลข Consignment No นี้ซ้ำกับรายการเดิม\r\nกรุณาตรวจสอบอีกครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    case "2":
                        MessageBox.Show("เลข Consignment No นี้ชำระเงินเรียบร้อยแล้ว\r\nกรุณาตรวจสอบอีกครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    case "3":
                        MessageBox.Show("เลข Consignment No นี้ถูกยกเลิกรายการแล้ว\r\nกรุณาตรวจสอบอีกครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    case "4":
                        MessageBox.Show("เลข Consignment No นี้ถูก Cut Off แล้ว\r\nกรุณาตรวจสอบอีกครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    default:
                        break;
                }
            }

            return true;
        }

        public static TbShipment GetShipmentAPI(string consignment_no)
        {
            try
            {
                var apiRequestModel = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "Shipment/GetShipment/{consignment_no}".Replace("{consignment_no}", consignment_no),
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless()
                };

                //Write log
                _log.Info(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"RequestAPI: {apiRequestModel.Endpoint}"));

                var dataReturns = _requestAPI.Send<BaseResponse<TbShipment>>(apiRequestModel);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"ResponseAPI: {Newtonsoft.Json.JsonConvert.SerializeObject(dataReturns)}"));

                // Never returns null: a missing result or any exception yields an empty
                // TbShipment, which CheckDuplicateConsignmentNo treats as no existing shipment.
                return dataReturns?.Result ?? new TbShipment();
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodInfo.GetCurrentMethod(), $"Exception: {ex.Message}"));
                return new TbShipment();
            }
        }
    }
}
