/*
 * Turns the current D2H scan, which is held in static D2HDto and Master state, into a save-scan
 * request, and writes lists of D2H report rows to an Excel workbook. ConvertToD2HSaveScan copies
 * the scanned item, sender data and package data into the request, then works out the service
 * code, the estimated delivery date and the price zone. PrepareDataPricePVSRequest builds the
 * pricing query that SFService.GetPricePVS answers. The surcharges and chargeable weight in that
 * answer fill the request's cost lines, and a COD fee is added when the scan carries a COD amount.
 * D2HDto must hold the current scan, QR data and lookup lists before either method runs.
 * ExportD2HToExcelReport fills one worksheet from two DataTables: a detail table and a count per
 * chargeable weight.
 */
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Services.Base;
using WinPos.Services.SF;

namespace WinPos.Services.D2H
{
    public class D2HPvsService
    {
        private static readonly Config _config = new Config();
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        /// <summary>
        /// Logger named after this class; both catch blocks below write to it.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();

        /// <summary>
        /// Returns null in two cases: PVS pricing does not return code "200", after a warning box
        /// is shown, or any exception is thrown, which is logged. Callers therefore cannot tell the
        /// two cases apart from the result. Every value other than scanned, weight and d2hNo comes
        /// from D2HDto, Master and the cutoff-time service.
        /// </summary>
        public static D2HSaveScanRequest ConvertToD2HSaveScan(ScanQRCodeDetails scanned, decimal weight, string d2hNo)
        {
            try
            {
                D2HSaveScanRequest d2hSaveScanRequest = new D2HSaveScanRequest()
                {
                    D2HNo = d2hNo,
                    UserId = Master.oUser.UserID,
                };

                var senderMobile = D2HDto.CurrentScanResponse.D2HMde.SenderMobileNo;
                // Null when no member matches the sender mobile; every later use of
                // currentMemberInfo is null-conditional and falls back to defaults.
                var currentMemberInfo = D2HDto.CurrentMemberLists.FirstOrDefault(x => x.MobileNo == senderMobile);

                d2hSaveScanRequest.D2HScanItem = D2HDto.CurrentScanResponse.D2HScanItem;
                d2hSaveScanRequest.D2HMde = D2HDto.CurrentScanResponse.D2HMde;
                // PriceSchemeId and ChargeableWeight set here are provisional: both are
                // overwritten from the PVS response near the end of the method.
                d2hSaveScanRequest.D2HPackage = new D2HPackage()
                {
                    DimPackageID = D2HDto.CurrentScanQR.PackageSize,
                    PackageID = D2HDto.CurrentScanQR.PackageSize,
                    Weight = (double)weight,
                    Width = D2HDto.CurrentScanQR.Width,
                    Length = D2HDto.CurrentScanQR.Length,
                    Height = D2HDto.CurrentScanQR.Height,
                    ChargeableWeight = (double)weight,
                    PriceSchemeId = "SFPRICE"
                };

                var recipientPostalCodeId = D2HDto.CurrentScanResponse.D2HMde?.RecipientPostalCodeID ?? 0;

                var serviceCode = ShipmentService.GetServiceCode(recipientPostalCodeId.ToString(), D2HDto.CurrentScanQR.PackageSize, currentMemberInfo);

                var cutOffTimeHistory = _cutoffTimeService.GetCutoffTimeHistory();

                // The cutoff time counts as over only when no history record is returned; that
                // flag picks the estimated delivery date.
                var isCutOffTimeOver = cutOffTimeHistory == null;

                var estimatedDate = serviceCode.GetEstimatedDate(isCutOffTimeOver);

                // A postal code ID with no lookup result, or no price zone, gives an empty code,
                // so the zone ID falls back to 0.
                var priceZoneCode = recipientPostalCodeId.ToString().GetPostalCodeInfo()?.pricezone ?? string.Empty;

                var d2hPriceZoneID = D2HDto.D2HPriceZones.FirstOrDefault(x => x.D2HPriceZoneCode == priceZoneCode)?.ID ?? 0;

                d2hSaveScanRequest.D2HTransitInfo = new D2HTransitInfo()
                {
                    ConsignmentNo = scanned.ConsignmentNo,
                    D2HPriceZoneID = d2hPriceZoneID,
                    DCCode = scanned.DCCode,
                    DCZone = scanned.DCZone,
                    LinehualRoute = scanned.LinehualRoute,
                    EstDelDate = estimatedDate,
                    BatchType = scanned.BatchType,
                    ServiceCode = serviceCode
                };

                var d2hCosts = new List<D2HCost>();

                // The filter upper-cases each code before checking the configured list, but the
                // switch below matches the exact strings TRANS, RAS and FUEL, and any other code
                // adds nothing.
                var currentCostTypes = D2HDto.D2HCostTypes.Where(x => Const.D2H.D2HConstant.D2HCosts.Contains(x.D2HCostTypeCode.ToUpper()));

                // Pricing is fetched before any cost line is built. An exception from
                // PrepareDataPricePVSRequest, such as an unparsable sender postal code ID, lands
                // in this method's catch and yields null.
                var currentD2HPricePVS = PrepareDataPricePVSRequest();

                var pricePVS = SFService.GetPricePVS(currentD2HPricePVS);

                // A null response makes ResponseCode null, which also fails this comparison, so a
                // missing response is reported with the default warning text.
                if (pricePVS?.ResponseCode != 200.ToString())
                {
                    MessageBox.Show(pricePVS?.ResponseDescription ?? "พบปัญหาจากการดึงข้องมูล PVS", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                foreach (var item in currentCostTypes)
                {
                    switch (item.D2HCostTypeCode)
                    {
                        // TRANS takes the PVS Surcharge, RAS the RAS value and FUEL the AFC value;
                        // a zero or missing amount adds no line.
                        case "TRANS":
                            var Surcharge = pricePVS?.Surcharge ?? 0M;
                            if (Surcharge > 0)
                                d2hCosts.Add(new D2HCost()
                                {
                                    D2HCostTypeID = item.ID,
                                    Amount = Surcharge
                                });
                            break;
                        case "RAS":
                            var RAS = pricePVS?.RAS ?? 0M;

                            if (RAS > 0)
                                d2hCosts.Add(new D2HCost()
                                {
                                    D2HCostTypeID = item.ID,
                                    Amount = RAS
                                });
                            break;
                        case "FUEL":
                            var Fuel = pricePVS?.AFC ?? 0M;
                            if (Fuel > 0)
                                d2hCosts.Add(new D2HCost()
                                {
                                    D2HCostTypeID = item.ID,
                                    Amount = Fuel
                                });
                            break;
                        default:
                            break;
                    }
                }
                // Filtering again gives a new list; the COD fee line below is appended to this
                // list, not to d2hCosts.
                d2hSaveScanRequest.D2HCosts = d2hCosts.Where(x => x.Amount > 0).ToList();
                d2hSaveScanRequest.D2HPackage.PriceSchemeId = pricePVS.PriceSchemeId;
                // pricePVS is known to be non-null here because the response-code check passed; a
                // null ChargeableWeight becomes 0.
                d2hSaveScanRequest.D2HPackage.ChargeableWeight = (double)(pricePVS?.ChargeableWeight ?? 0);
                var currentCODAmount = D2HDto.CurrentScanResponse.D2HCODScan?.CODAmount ?? 0;
                if (currentCODAmount > 0)
                {
                    // The member's COD type, or the COD constant when there is no member, has its
                    // spaces removed and is tested against the CODP prefix; on a match the type
                    // becomes exactly CODP, otherwise the member's raw CODType is kept.
                    var currentCODType = (currentMemberInfo?.CODType ?? Const.CODConst.COD).Replace(" ", string.Empty)
                                                 .StartsWith(Const.CODConst.CODP) ? Const.CODConst.CODP : currentMemberInfo?.CODType;

                    var currentCODAccount = D2HDto.CurrentScanResponse.D2HCODScan.CODAccount;

                    var currentCodPercent = currentMemberInfo?.CODPercent ?? 0M;

                    d2hSaveScanRequest.D2HCod = new D2HCod()
                    {
                        ConsignmentNo = scanned.ConsignmentNo,
                        CODAccount = currentCODAccount,
                        CODAmount = currentCODAmount,
                        D2HCODTypeID = D2HDto.D2HCODTypes.FirstOrDefault(x => x.D2HCODCode == currentCODType)?.ID ?? 1,
                        CODAccountName = currentMemberInfo?.CODAccountName ?? string.Empty,
                        CODAccountGroup = currentMemberInfo?.CODAccountGroup ?? string.Empty,
                        CODPercent = currentMemberInfo?.CODPercent ?? 0M,
                    };
                    // Only the COD type gets an extra fee line. Example: amount 1000 at 3% gives
                    // 30. If the profile is vatable, VAT is 30 × 7 / 107 = 1.9626, rounded to
                    // 1.96, and the fee line is 28.04. If it is not vatable, VAT is 0 and the fee
                    // line is 30.00.
                    if (currentCODType == Const.CODConst.COD)
                    {
                        var codIncludeVat = currentCODAmount * (currentCodPercent / 100);

                        var vatCOD = Master.oProfile.fcVatable ? codIncludeVat * 7 / 107 : 0;

                        // VAT is rounded to two places before it is subtracted, so the VAT and the
                        // net fee always add back to the VAT-inclusive amount to the cent.
                        vatCOD = Math.Round(vatCOD, 2, MidpointRounding.AwayFromZero);

                        var codExVat = codIncludeVat - vatCOD;
                        d2hSaveScanRequest.D2HCosts.Add(new D2HCost()
                        {
                            D2HCostTypeID = D2HDto.D2HCostTypes.FirstOrDefault(x => x.D2HCostTypeCode == currentCODType)?.ID ?? 4,
                            Amount = Math.Round(codExVat, 2, MidpointRounding.AwayFromZero)
                        });
                    }
                }
                return d2hSaveScanRequest;
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred, because it usually holds the actual
                // cause.
                var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {message}");
                return null;
            }
        }

        /// <summary>
        /// Builds a one-piece pricing query from CurrentScanQR and CurrentScanResponse. Missing QR
        /// dimensions and weight become 0, and the payment type is always cash. Any exception is
        /// rethrown as a plain Exception that carries only the original message.
        /// </summary>
        public static POSGetPricePVSRequest PrepareDataPricePVSRequest()
        {
            try
            {
                var scannedDetail = D2HDto.CurrentScanResponse.CMSAPI;
                var width = D2HDto.CurrentScanQR?.Width ?? 0;
                var length = D2HDto.CurrentScanQR?.Length ?? 0;
                var height = D2HDto.CurrentScanQR?.Height ?? 0;
                var weight = (decimal)(D2HDto.CurrentScanQR?.Weight ?? 0);
                // The "PKGCUSTOM" text is removed from the package size wherever it appears, and
                // the rest is sent as the package type.
                var packageType = (D2HDto.CurrentScanQR?.PackageSize ?? string.Empty).Replace("PKGCUSTOM", string.Empty);
                var currentPricePVS = new POSGetPricePVSRequest()
                {
                    ConsignmentNo = D2HDto.CurrentScanQR.ConsignmentNo,
                    BranchID = Master.oProfile.branchId,
                    Width = width,
                    Length = length,
                    Height = height,
                    SrcPostCode = Master.oProfile.senderPostalCode,
                    DestPostCode = scannedDetail.RecipientPostalCode,
                    OriginId = int.Parse(Master.oProfile.senderPostalCodeId),
                    DestinationId = D2HDto.CurrentScanResponse?.D2HMde?.RecipientPostalCodeID ?? 0,
                    Weight = weight,
                    PayType = ((int)PAYTYPE.CASH_PAY).ToString(),
                    ReceiverMobile = scannedDetail?.RecipientMobile,
                    PackageType = packageType,
                    SenderMobile = scannedDetail?.SenderMobile,
                    PieceNum = 1,
                    PackageInfoList = new List<Packageinfolist>(),
                    ServiceList = new List<Servicelist>()
                };
                // The single package entry repeats the top-level dimensions; Size is the sum of
                // the three sides, for example 20 + 30 + 10 = 60.
                currentPricePVS.PackageInfoList.Add(new Packageinfolist()
                {
                    Width = width,
                    Length = length,
                    Height = height,
                    PackageType = packageType,
                    Size = width + length + height,
                    Weight = weight
                });
                var currentCODAmount = D2HDto.CurrentScanResponse.D2HCODScan?.CODAmount ?? 0;
                // A COD collection service is requested only for a positive COD amount, so prepaid
                // items are priced with an empty service list.
                if (currentCODAmount > 0)
                {
                    currentPricePVS.ServiceList.Add(new Servicelist()
                    {
                        CollectionAmount = currentCODAmount
                    });
                }
                return currentPricePVS;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region Methods

        /// <summary>
        /// Both DataTables are built before the folder dialog opens. The method returns true when
        /// the user cancels, with nothing written, and false only when an exception occurs, which
        /// is logged.
        /// </summary>
        public static bool ExportD2HToExcelReport(List<D2HReportModel> d2hDetailLists, string dateFrom, string dateTo)
        {
            try
            {
                var first = d2hDetailLists.FirstOrDefault();
                var reportDetail = GetExcelPackageDetail(d2hDetailLists);
                var reportSummary = GetExcelSummaryPackage(d2hDetailLists);
                // Leaves two blank rows between the tables. With 10 items, the detail header is on
                // row 2, data fills rows 3–12, rows 13–14 stay empty and the summary header goes
                // on row 15.
                var rowCountSummary = d2hDetailLists.Count + 5;
                var fld = new FolderBrowserDialog();
                string fileName = "";
                if (fld.ShowDialog() == DialogResult.OK)
                {
                    fileName = fld.SelectedPath;
                    // The file is named <branchId>-<dateFrom>_to_<dateTo> inside the chosen
                    // folder, so exporting the same branch and range again targets the same path.
                    var excelFile = $@"{fileName}\{Master.oProfile.branchId}-{dateFrom}_to_{dateTo}.xls";
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(Views.frmMain));
                    // The logo comes from the main form's resources and is placed on row 1, which
                    // is made 60 high to hold it.
                    Image editIco = (Image)resources.GetObject("PictureBox1.Image");
                    // An existing file is deleted first, so the package starts from an empty
                    // workbook rather than opening the old one.
                    if (File.Exists(excelFile))
                    {
                        File.Delete(excelFile);
                    }
                    FileInfo fileExcel = new FileInfo(excelFile);
                    using (ExcelPackage excel = new ExcelPackage(fileExcel))
                    {
                        var workSheet = excel.Workbook.Worksheets.Add("Consignments");
                        workSheet.Cells[1, 1].Worksheet.Drawings.AddPicture("DRABENEX Express", editIco);
                        workSheet.Row(1).Height = 60;
                        using (var a = workSheet.Cells[1, 4, 1, 6])
                        {
                        }
                        // Populate columns and rows
                        workSheet.Cells[2, 1].LoadFromDataTable(reportDetail, true);
                        // Format and style header
                        using (var headerCells = workSheet.Cells[2, 1, 2, 11])
                        {
                            headerCells.Style.Font.Bold = true;
                            headerCells.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            headerCells.Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                            headerCells.AutoFilter = false;
                        }
                        // Format and style rows
                        using (var rowCells = workSheet.Cells[2, 1, d2hDetailLists.Count + 2, 13])
                        {
                            rowCells.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            rowCells.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            rowCells.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            rowCells.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            rowCells.AutoFilter = false;
                        }
                        // summary
                        workSheet.Cells[rowCountSummary, 1].LoadFromDataTable(reportSummary, true);
                        // The range covers the summary header plus one row for each distinct
                        // weight, across its two columns.
                        using (var summaryCells = workSheet.Cells[rowCountSummary, 1, rowCountSummary + reportSummary.Rows.Count, 2])
                        {
                            summaryCells.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            summaryCells.Style.Fill.BackgroundColor.SetColor(Color.LightPink);
                            summaryCells.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                            summaryCells.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                            summaryCells.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                            summaryCells.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                            summaryCells.AutoFilter = false;
                        }
                        // Clears the second header cell of the summary block, leaving only the
                        // first column's title.
                        using (var summaryCells = workSheet.Cells[rowCountSummary, 2, rowCountSummary, 2])
                        {
                            summaryCells.Value = string.Empty;
                        }
                        workSheet.Cells.AutoFitColumns();
                        workSheet.Cells.AutoFilter = false;
                        // Protection is switched off after its flags are set, so the sheet is
                        // saved unprotected.
                        workSheet.Protection.AllowSort = false;
                        workSheet.Protection.AllowAutoFilter = false;
                        workSheet.Protection.AllowSelectLockedCells = false;
                        workSheet.Protection.IsProtected = false;
                        excel.Workbook.Properties.Title = "Generate by WinPos";
                        excel.Workbook.Properties.Author = Master.oUser.UserName;
                        excel.Workbook.Properties.Subject = "POS_D2H";
                        excel.Save();
                    }
                    MessageBox.Show($"Export excel file Completed to --> {excelFile}");
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Fatal("frmD2H.btnExcel.Click=" + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Builds one row of eleven string columns per report item, with values in the same order
        /// as the columns. Customer type is "Individual" when the sender mobile passes
        /// CheckIndividual and "Longtail" otherwise. The postal code cell is null when the postal
        /// code ID has no lookup result.
        /// </summary>
        static DataTable GetExcelPackageDetail(List<D2HReportModel> d2hDetailLists)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Consignment", System.Type.GetType("System.String"));
            dt.Columns.Add("CMS OrderNo.", System.Type.GetType("System.String"));
            dt.Columns.Add("Customer Type", System.Type.GetType("System.String"));
            dt.Columns.Add("Sender Name", System.Type.GetType("System.String"));
            dt.Columns.Add("Sender Phone Number", System.Type.GetType("System.String"));
            dt.Columns.Add("Recipient Name", System.Type.GetType("System.String"));
            dt.Columns.Add("Recipient Address", System.Type.GetType("System.String"));
            dt.Columns.Add("Recipient PostalCode", System.Type.GetType("System.String"));
            dt.Columns.Add("Recipient Phone Number", System.Type.GetType("System.String"));
            dt.Columns.Add("Service Type", System.Type.GetType("System.String"));
            dt.Columns.Add("Branch Code", System.Type.GetType("System.String"));
            foreach (var item in d2hDetailLists)
            {
                var customerType = item.SenderMobile.CheckIndividual() ? "Individual" : "Longtail";
                dt.Rows.Add(new string[]{
                    item.ConsignmentNo,
                    item.CMSOrderNo,
                    customerType,
                    item.SenderName,
                    item.SenderMobile,
                    item.RecipientName,
                    item.RecipientAddress,
                    item.RecipientPostalcodeId.GetPostalCodeInfo()?.postalCode,
                    item.RecipientMobile,
                    item.ServiceCode,
                    Master.oProfile.branchId
                });
            }
            return dt;
        }

        /// <summary>
        /// Counts items per distinct ChargeableWeight, in first-seen order. Example: weights 1.5,
        /// 1.5 and 2 give the rows "1.50 Kg" with 2 and "2.00 Kg" with 1. Items with no weight are
        /// grouped together and shown as 0.00 Kg.
        /// </summary>
        static DataTable GetExcelSummaryPackage(List<D2HReportModel> d2hDetailLists)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("สรุปขนาดน้ำหนัก", System.Type.GetType("System.String"));
            dt.Columns.Add("จำนวน", System.Type.GetType("System.String"));
            foreach (var item in d2hDetailLists.GroupBy(g => g.ChargeableWeight))
            {
                // The lookup finds the first item whose weight equals the group's own, so the
                // label shows the group key with two decimals.
                var weight = $"{d2hDetailLists.FirstOrDefault(g => g.ChargeableWeight == item.FirstOrDefault().ChargeableWeight).ChargeableWeight.GetValueOrDefault():N2} Kg";
                dt.Rows.Add(new string[]{
                    weight,
                    item.Count().ToString()
                });
            }
            return dt;
        }
        #endregion
    }
}
