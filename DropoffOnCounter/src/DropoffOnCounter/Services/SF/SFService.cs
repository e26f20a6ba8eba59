/*
 * Turns a list of license plate records into an SF cloud-print request, posts it to the POS web
 * API and returns the URL of the printable file. The first record supplies the shipment fields,
 * every record adds one package row, and each request gets a new request id. Each converter
 * catches its own exceptions, logs them as fatal and returns null. So a failed step passes null
 * onward instead of stopping the call.
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.Extension;
using DropoffOnCounter.Helpers;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using WinPos.Models.SF;
using System.Net;

namespace DropoffOnCounter.Services.SF
{
    public class SFService
    {
        private static readonly Config _config = new Config();
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Returns the first file's URL on an OK reply and an empty string when the reply is null
        /// or not OK. Returns null when an OK reply lacks a result or file, or when anything
        /// throws.
        /// </summary>
        public static string SFCloudPrintPDF(List<StandardLP> printLicensePlateList)
        {
            string url = string.Empty;
            try
            {
                _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");

                // SF Customize Standard Label - CloudPrint
                var request = ConvertToSFLicensePlateRequest(printLicensePlateList);

                var cfgRequest = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    endpoint = $"sf/cloud-print",
                    data = request
                };

                // The request log includes the full payload but leaves out the app key.
                _logger.Info($"[{MethodBase.GetCurrentMethod().Name}.{MethodBase.GetCurrentMethod().Name}]: RequestAPI: {JsonConvert.SerializeObject(new { cfgRequest.method, cfgRequest.baseUrl, cfgRequest.endpoint, cfgRequest.appId, cfgRequest.data })}");

                BaseResponse<SFLicensePlateResponse> apiResult = cfgRequest.Send<BaseResponse<SFLicensePlateResponse>>(true);

                _logger.Info($"[{MethodBase.GetCurrentMethod().Name}.{MethodBase.GetCurrentMethod().Name}]: ResponseAPI: {JsonConvert.SerializeObject(apiResult)}");

                if (apiResult?.ResponseCode == HttpStatusCode.OK)
                {
                    // Only the first file is used. A null Obj throws here and is caught, giving
                    // null.
                    url = apiResult.Result?.Obj.Files.FirstOrDefault()?.Url;
                }
                return url;
            }
            catch (Exception exception)
            {
                // Logs the inner exception's message when there is one, otherwise the outer
                // message.
                string errMsg = $"{(exception.InnerException == null ? exception.Message : exception.InnerException.Message)}";
                _logger.Fatal(exception, $"{MethodBase.GetCurrentMethod().Name}()Exception :{errMsg}");
                return null;
            }
        }
        /// <summary>
        /// A null list makes FirstOrDefault throw, so this returns null and the caller sends null
        /// data. An empty list gives a null Shipment and no package rows.
        /// </summary>
        public static SFLicensePlateRequest ConvertToSFLicensePlateRequest(List<StandardLP> printLicensePlateList)
        {
            try
            {
                return new SFLicensePlateRequest
                {
                    RequestId = Guid.NewGuid().ToString().ToLower(),
                    Shipment = ConvertToShipmentMDE(printLicensePlateList.FirstOrDefault()),
                    PackageDetails = ConvertToPackageDetails(printLicensePlateList)
                };
            }
            catch (Exception exception)
            {
                string errMsg = $"{(exception.InnerException == null ? exception.Message : exception.InnerException.Message)}";
                _logger.Fatal(exception, $"{MethodBase.GetCurrentMethod().Name}()Exception :{errMsg}");
                return null;
            }
        }
        private static ShipmentModel ConvertToShipmentMDE(StandardLP stdLP)
        {
            try
            {
                var printIcons = new List<string>();
                // Case-sensitive match: only a waybillType of exactly Exchange adds the exchange
                // icon; otherwise PrintIcons stays empty.
                if (stdLP.waybillType == "Exchange")
                {
                    printIcons.Add("Exchange".ToLower());
                }
                // RecipientFullAddress trims the address, sub-district, district and province,
                // maps nulls to empty, and joins them with the postal code using single spaces. A
                // null district therefore leaves a double space: 1 Main Rd, A, null, B, 10110
                // gives 1 Main Rd A  B 10110. PrintByUser prefixes the branch, so branch B01 and
                // user u1 give [B01] u1. ShipmentPriority becomes true only for 1, and ProductList
                // is always empty.
                return new ShipmentModel
                {
                    ConsignmentNo = stdLP.ConsignmentNo,
                    SenderName = stdLP.SenderName,
                    SenderMobileNo = stdLP.SenderMobile,
                    SenderAddress = stdLP.SenderAddress,
                    SenderPostalCode = stdLP.SenderPostalCode,
                    SenderSubDistrict = stdLP.SenderTumbon,
                    SenderDistrict = stdLP.SenderAmphur,
                    SenderProvince = stdLP.SenderProvince,
                    RecipientName = stdLP.RecipientName,
                    RecipientMobileNo = stdLP.RecipientMobile,
                    RecipientFullAddress = $"{(stdLP.RecipientAddress ?? string.Empty).Trim()} " +
                        $"{(stdLP.RecipientTumbon ?? string.Empty).Trim()} " +
                        $"{(stdLP.RecipientAmphur ?? string.Empty).Trim()} " +
                        $"{(stdLP.RecipientProvince ?? string.Empty).Trim()} " +
                        $"{stdLP.PostalCode}",
                    RecipientPostalCode = stdLP.PostalCode,
                    ServiceCode = stdLP.ServiceCode,
                    DCCode = stdLP.DCCode,
                    DelRoute = stdLP.DCZone,
                    LinehualRoute = stdLP.LHRoute,
                    PresortOption = stdLP.PresortOption,
                    PrintByUser = $"[{MasterData.sProfile.branchId}] {stdLP.PrintByUser}",
                    CODAmount = stdLP.CODAmount,
                    ShipmentPriority = stdLP.ShipmentPriority == 1 ? true : false,
                    ProductList = new List<string>(),
                    PrintIcons = printIcons
                };
            }
            catch (Exception exception)
            {
                string errMsg = $"{(exception.InnerException == null ? exception.Message : exception.InnerException.Message)}";
                _logger.Fatal(exception, $"{MethodBase.GetCurrentMethod().Name}()Exception :{errMsg}");
                return null;
            }
        }
        /// <summary>
        /// One package row per record, in list order. TotalPackage comes from QTY, and a null
        /// DimWtPackageDesc becomes an empty string.
        /// </summary>
        private static List<PackageDetailModel> ConvertToPackageDetails(List<StandardLP> printLicensePlateList)
        {
            try
            {
                return printLicensePlateList.Select(s => new PackageDetailModel
                {
                    PackageNo = s.PackageNo,
                    TotalPackage = s.QTY,
                    DimWtPackageDesc = s.DimWtPackageDesc ?? string.Empty,
                    Weight = s.Weight
                }).ToList();
            }
            catch (Exception exception)
            {
                string errMsg = $"{(exception.InnerException == null ? exception.Message : exception.InnerException.Message)}";
                _logger.Fatal(exception, $"{MethodBase.GetCurrentMethod().Name}()Exception :{errMsg}");
                return null;
            }
        }
    }
}
