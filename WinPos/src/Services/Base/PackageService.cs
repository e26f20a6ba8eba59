/*
 * Builds key-to-text dictionaries for size choices: standard box sizes from master rate-surcharge
 * and package data, and a sender's recent parcel dimensions. Both start with a fixed entry under
 * key "0". Both catch and log any exception and still return whatever was filled in before the
 * failure. Dimension histories are fetched once per sender mobile number and kept in
 * ShopCommon.DimensionHistories, so later calls for the same number read that cached list instead
 * of calling the dimension service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WinPos.Models.Feature;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Services.Base
{
    public static class PackageService
    {
        private static readonly ILogService _log = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);
        public static Dictionary<string, string> GetStandardBoxSize()
        {
            // Key "0" is always the first entry, so an empty master list still yields a one-item
            // dictionary.
            Dictionary<string, string> dimensions = new Dictionary<string, string>
            {
                { "0", "ใช้กล่องobviviaมาตรฐาน" },
            };
            try
            {
                // Only displayable surcharge rows whose sizeGroup is in the allowed set are used,
                // and their sequence order is the order of the added entries.
                var masterRateSurchargeItem = Models.Master.oMasterData.RateSurcharge
                        .Where(x => x.isDisplay.GetValueOrDefault() && Const.LicensePlateConst.WhereSizeGroup.Contains(x.sizeGroup))
                        .OrderBy(x => x.sequence)
                        .ToList();

                // ToDictionary throws on a repeated PackageId; that lands in the catch and leaves
                // only the key "0" entry.
                Dictionary<string, MasterPackage> packageGroup = Common.ShopCommon.MasterPackageItem.ToDictionary(w => w.PackageId) ?? new Dictionary<string, MasterPackage>();

                if (masterRateSurchargeItem?.Any() ?? false)
                {
                    string displayStr;
                    foreach (var item in masterRateSurchargeItem)
                    {
                        var packageItem = packageGroup.GetValue(item.packageType);
                        if (null == packageItem)
                        {
                            continue;
                        }

                        // Missing dimensions print as 0; for example Breadth 20, Length 30, Height
                        // 10 and sizeDesc "S" give "20 x 30 x 10 cm | S".
                        displayStr = string.Format("{0} x {1} x {2} cm | {3}",
                            packageItem?.Breadth.GetValueOrDefault(),
                            packageItem?.Length.GetValueOrDefault(),
                            packageItem?.Height.GetValueOrDefault(),
                            item.sizeDesc);
                        // Entries are keyed by sizeId; a repeated sizeId makes Add throw, and the
                        // entries added before it are still returned.
                        dimensions.Add(item.sizeId, displayStr);
                    }
                }
            }
            catch (Exception exp)
            {
                var expMessage = exp.InnerException == null ? exp.Message : exp.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodInfo.GetCurrentMethod())} Exception: {expMessage}");
            }
            return dimensions;
        }

        public static Dictionary<string, string> GetDimensionHistories(string senderMobileNo)
        {
            Dictionary<string, string> histories = new Dictionary<string, string>
            {
                { "0", "ขนาดที่ใช้บ่อย" },
            };

            try
            {
                if (string.IsNullOrEmpty(senderMobileNo))
                {
                    return histories;
                }

                List<DimentionHistoryResponse> response = new List<DimentionHistoryResponse>();

                var dimentsionHistories = Common.ShopCommon.DimensionHistories;
                var dimentsionHistory = dimentsionHistories?.FirstOrDefault(x => x.SenderMobile == senderMobileNo);
                // On a cache miss the service is called with the profile's branch id, and the
                // result, even an empty list, is cached so the number is not queried again; if the
                // cache list itself is null nothing is stored.
                if (null == dimentsionHistory)
                {
                    DimentionHistoryRequest request = new DimentionHistoryRequest()
                    {
                        Telephone = senderMobileNo,
                        BranchId = Models.Master.oProfile.branchId
                    };
                    response = Dimension.DimentsionService.GetDimensionHistory(request) ?? new List<DimentionHistoryResponse>();

                    Common.ShopCommon.DimensionHistories?.Add(new DimensionHistoryModel
                    {
                        SenderMobile = senderMobileNo,
                        DimensionHistory = response
                    });
                }
                else
                {
                    response = dimentsionHistory.DimensionHistory ?? new List<DimentionHistoryResponse>();
                }

                if (!(response?.Any() ?? false))
                {
                    return histories;
                }

                // Entries are numbered from 1 in response order, so two rows give keys "1" and "2"
                // with text such as "10 x 20 x 5".
                int count = 0;
                foreach (DimentionHistoryResponse item in response)
                {
                    string k = $"{++count}";
                    histories.Add(k, $"{item.Width} x {item.Length} x {item.Height}");
                }
            }
            catch (Exception exp)
            {
                var expMessage = exp.InnerException == null ? exp.Message : exp.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodInfo.GetCurrentMethod())} Exception: {expMessage}");
                return histories;
            }
            return histories;
        }
    }
}
