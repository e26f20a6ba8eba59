/*
 * Drives the scan side of a door-to-home slip. PosWeb is the gateway to the POS web API for this
 * class and the other D2H services; it logs each reply and turns failures and non-OK replies into
 * default values. The session lives on D2HDto. InitialMasterData fills the cost, price-zone and
 * COD type lists that ConvertToD2HSaveScan reads, together with the current scan response, the
 * selected package and CurrentMemberLists, so these must be set before pricing. D2HSaveScanAPI
 * saves a priced scan and queues it, CreateD2HToShipment drains that queue, and D2HClearAllCommon
 * resets the scan session.
 */
using CrystalDecisions.CrystalReports.Engine;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Services.Base;

namespace WinPos.Services.D2H
{
    /// <summary>
    /// The door-to-home slip's scans: the QR look-up, pricing and saving a parcel, the session
    /// state, the shipment queue, the D2H masters and the received report.
    /// </summary>
    public static class D2HService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        /// <summary>
        /// Logs under the name of this class.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Calls POSWebAPI's D2H endpoint and returns the result of an OK reply, else default.
        /// </summary>
        internal static T PosWeb<T>(HttpMethod method, string endpoint, object data = null, Hashtable query = null)
        {
            try
            {
                // The base URL is read from the POSWebAPI app setting on every call; if the
                // setting is missing, ToString throws and the catch returns default.
                var response = _requestAPI.Send<BaseResponse<T>>(new ApiRequestModel
                {
                    Method = method,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    Endpoint = endpoint,
                    AppId = _config.GetPosWebAPIAppId(),
                    AppKey = _config.GetPosWebAPIAppKey(),
                    Data = data,
                    Hashtable = query
                });
                // The whole reply is serialized into the log, including a null reply.
                _log.Info($"{endpoint} ResponseAPI: {JsonConvert.SerializeObject(response)}");
                // A null reply or any status other than OK gives default(T), which is null for the
                // reference types requested here.
                return response?.ResponseCode == HttpStatusCode.OK ? response.Result : default(T);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception goes no further than this method.
                _log.Error($"{endpoint} Exception: {ex.Message}");
                return default(T);
            }
        }

        public static D2HScanResponse D2HScanAPI(D2HScanRequest scanRequest)
        {
            // Sends the scan request as JSON to the CMS service.
            return CMSService.GetCMSAPI(JsonConvert.SerializeObject(scanRequest));
        }

        public static void D2HClearAllCommon()
        {
            // The head, scan response and package become null, while the lists and scan QR get
            // fresh empty objects that can be added to straight away. SaveScanQueue and the master
            // lists are left as they are.
            D2HDto.CurrentD2HHead = null;
            D2HDto.CurrentScanQR = new D2HScanQR();
            D2HDto.CurrentScanResponse = null;
            D2HDto.CurrentScanPackage = null;
            D2HDto.CurrentD2HDetail = new List<D2HDetail>();
            D2HDto.CurrentMemberLists = new List<D2HScannedMember>();
            D2HDto.SIPComplete = new List<D2HScanQR>();
        }

        public static void InitialMasterData()
        {
            // A failed call leaves an empty list, so later look-ups by code find nothing and fall
            // back to 0 or 1.
            D2HDto.D2HCostTypes = PosWeb<D2HCostTypeResponse>(HttpMethod.Get, "D2H/CostType")?.D2HCostTypes ?? new List<D2HCostTypeModel>();
            D2HDto.D2HPriceZones = PosWeb<D2HPriceZoneResponse>(HttpMethod.Get, "D2H/PriceZone")?.D2HPriceZones ?? new List<D2HPriceZoneModel>();
            D2HDto.D2HCODTypes = PosWeb<D2HCodTypeResponse>(HttpMethod.Get, "D2H/CodType")?.D2HCodTypes ?? new List<D2HCodTypeModel>();
        }

        /// <summary>
        /// The members of the slip's senders, cached for the scans that follow.
        /// </summary>
        public static void D2HSetAllMemberCommon(List<D2HDetail> d2hDetails)
        {
            foreach (var detail in d2hDetails)
            {
                // Called once per detail for its effect; any value it returns is not used here.
                detail.SenderMobile.GetD2HScannedMember(detail.SenderName, detail.CODAccountID);
            }
        }

        /// <summary>
        /// The save request of a scanned parcel priced from the branch's rate table: transport by
        /// the selected size and the recipient's price zone, remote-area and fuel surcharges, and
        /// the COD fee.
        /// </summary>
        public static D2HSaveScanRequest ConvertToD2HSaveScan(ScanQRCodeDetails scanned, decimal weight, string d2hNo)
        {
            var package = D2HDto.SelectedPackage;
            var mde = D2HDto.CurrentScanResponse.D2HMde;
            // A missing recipient postal code id becomes "0" before the look-ups.
            var postalCodeId = (mde.RecipientPostalCodeID ?? 0).ToString();
            var postalCode = postalCodeId.GetPostalCodeInfo();
            var member = D2HDto.CurrentMemberLists.FirstOrDefault(x => x.MobileNo == mde.SenderMobileNo);
            var serviceCode = ShipmentService.GetServiceCode(postalCodeId, package.packageType, member);
            // Reads the package's priceZoneN property by reflection, where N is the postal code's
            // price zone; for example, zone "3" reads priceZone3. Missing postal info, no such
            // property, or a null value all give a transport price of 0.
            var zonePrice = (double?)typeof(MasterRateSurcharge).GetProperty("priceZone" + postalCode?.pricezone)?.GetValue(package) ?? 0;
            // Keys must match D2HCostTypeCode values. Only cost types whose code is here and whose
            // amount is above zero become cost lines, so zero charges are not sent.
            var costs = new Dictionary<string, decimal>
            {
                { "TRANS", (decimal)zonePrice },
                { "RAS", scanned.RecipientPostalCode.GetRASPrice(postalCodeId, package.packageType, weight) },
                { "FUEL", mde.SenderMobileNo.GetFuelCharge(postalCodeId) }
            };
            // Both package ids take the selected size, and the chargeable weight equals the
            // entered weight. The estimated delivery date is requested with true when no cutoff
            // history exists.
            var request = new D2HSaveScanRequest
            {
                D2HNo = d2hNo,
                UserId = Master.oUser.UserID,
                D2HScanItem = D2HDto.CurrentScanResponse.D2HScanItem,
                D2HMde = mde,
                D2HPackage = new D2HPackage
                {
                    PackageID = package.packageType,
                    DimPackageID = package.packageType,
                    Weight = (double)weight,
                    ChargeableWeight = (double)weight,
                    PriceSchemeId = "RATE"
                },
                D2HTransitInfo = new D2HTransitInfo
                {
                    ConsignmentNo = scanned.ConsignmentNo,
                    D2HPriceZoneID = D2HDto.D2HPriceZones.FirstOrDefault(x => x.D2HPriceZoneCode == postalCode?.pricezone)?.ID ?? 0,
                    DCCode = scanned.DCCode,
                    DCZone = scanned.DCZone,
                    LinehualRoute = scanned.LinehualRoute,
                    EstDelDate = serviceCode.GetEstimatedDate(new CutoffTimeService().GetCutoffTimeHistory() == null),
                    BatchType = scanned.BatchType,
                    ServiceCode = serviceCode
                },
                D2HCosts = D2HDto.D2HCostTypes.Where(x => costs.ContainsKey(x.D2HCostTypeCode) && costs[x.D2HCostTypeCode] > 0)
                    .Select(x => new D2HCost { D2HCostTypeID = x.ID, Amount = costs[x.D2HCostTypeCode] }).ToList()
            };
            var codScan = D2HDto.CurrentScanResponse.D2HCODScan;
            // A COD line is added only for a positive COD amount; a null COD scan counts as 0.
            if ((codScan?.CODAmount ?? 0) > 0)
            {
                // With no matching member, the COD type falls back to id 1 and the account fields
                // fall back to empty and 0.
                request.D2HCod = new D2HCod
                {
                    ConsignmentNo = scanned.ConsignmentNo,
                    CODAccount = codScan.CODAccount,
                    CODAmount = codScan.CODAmount,
                    D2HCODTypeID = D2HDto.D2HCODTypes.FirstOrDefault(x => x.D2HCODCode == member?.CODType)?.ID ?? 1,
                    CODAccountName = member?.CODAccountName ?? string.Empty,
                    CODAccountGroup = member?.CODAccountGroup ?? string.Empty,
                    CODPercent = member?.CODPercent ?? 0
                };
            }
            return request;
        }

        /// <summary>
        /// Saves a priced scan on the slip and queues the saved parcel to be made a shipment (as the
        /// search's Convert queues a slip's parcels); the id of the saved scan item, or null.
        /// </summary>
        public static int? D2HSaveScanAPI(D2HSaveScanRequest request)
        {
            // A null request returns null without calling the API.
            if (request == null) return null;
            var id = PosWeb<D2HSaveScanResponse>(HttpMethod.Post, "D2H/Scan", request)?.D2HScanItem?.ID;
            // A null id compares as false, so a failed save is neither queued nor converted.
            if (id > 0)
            {
                // Only the one saved package is sent, and the current fuel price goes in the
                // remark.
                var queued = D2HShipmentService.D2HConvertToShipmentAPI(new D2HConvertShipmentRequest
                {
                    BranchId = Master.oProfile.branchId,
                    UserId = Master.oUser.UserID,
                    Hostname = Master.oUser.HostName,
                    Remark = FuelCommon._fuelChargeSetting.FuelPrice.ToString(),
                    D2HConvertShipments = new List<D2HItem> { new D2HItem { ConsignmentNo = request.D2HScanItem.ConsignmentNo, PackageSeqNo = request.D2HScanItem.PackageSeqNo } }
                });
                // The queue grows across scans until CreateD2HToShipment removes the items it
                // creates.
                if (queued != null) D2HDto.SaveScanQueue.AddRange(queued);
            }
            return id;
        }

        /// <summary>
        /// Sends the queued parcels of the slip to be made shipments; those made leave the queue and
        /// are marked made on the screen's parcels.
        /// </summary>
        public static void CreateD2HToShipment()
        {
            // Iterates over a copy because items are removed from the queue inside the loop.
            foreach (var item in D2HDto.SaveScanQueue.ToList())
            {
                var created = PosWeb<D2HShipment>(HttpMethod.Post, "D2H/Shipment/Create", new CreateShipmentRequest { D2HShipment = item });
                // A failed or unconfirmed creation stays queued for the next call.
                if (!(created?.CreatedShipment ?? false)) continue;
                D2HDto.SaveScanQueue.Remove(item);
                // Rows are matched on the reply's consignment and package numbers, not the queued
                // item's.
                D2HDto.CurrentD2HDetail.Where(x => x.ConsignmentNo == created.ConsignmentNo && x.PackageNo == created.PackageSeqNo).ToList().ForEach(x => x.CreatedShipment = true);
            }
        }

        /// <summary>
        /// Prints the slip's received report (its parcels) on the receipt printer.
        /// </summary>
        public static bool PrintD2HReceivedReport(List<D2HManageItem> items)
        {
            try
            {
                // The report is disposed after printing; its file path is built from the current
                // directory, so the working directory decides which file loads.
                using (var report = new ReportDocument())
                {
                    var table = items.ToDataTable();
                    table.TableName = "d2h_received";
                    report.Load(string.Format("{0}\\{1}\\{2}", Directory.GetCurrentDirectory(), "Reports", "rptD2HReceived.rpt"));
                    report.SetDataSource(table);
                    report.SetParameterValue("shop_name", Master.oProfile.branchName + " (" + Master.oProfile.branchId + ")");
                    // The slip number comes from the first item; with an empty list it is null and
                    // sum_boxes is 0.
                    report.SetParameterValue("d2h_no", items.FirstOrDefault()?.D2HNo);
                    report.SetParameterValue("sum_boxes", items.Count);
                    report.PrintOptions.PrinterName = Master.oPrinter.Receipt;
                    // Prints one copy, uncollated; start and end pages of 0 print all pages.
                    report.PrintToPrinter(1, false, 0, 0);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in loading, binding or printing is logged here and reported as
                // false.
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {ex.Message}");
                return false;
            }
        }
    }
}
