/*
 * Prints parcel labels (license plates, "LP") and drop-off receipts. SetDataToPrintLP copies one
 * package of a saved shipment into an LP object. Depending on a feature flag, it either renders
 * that LP locally through the rptLP Crystal Report or sends it to the SF cloud print service. The
 * cloud service returns a PDF link, which is downloaded and printed on the license-plate printer.
 * PrintReceived first produces one Kafka status message per package, then fills a DS_RECEIPT
 * dataset and prints an original and an optional copy receipt. Printer names come from the shared
 * sPrinter settings and operator details from sUser and sProfile; the label paths catch and log
 * their exceptions, while PrintReceived lets them propagate.
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.DataSets;
using DropoffOnCounter.Extension;
using DropoffOnCounter.Extension.EstimateDelDate;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models;
using DropoffOnCounter.Models.Feature;
using DropoffOnCounter.Models.Kafka;
using DropoffOnCounter.Models.Shipment;
using DropoffOnCounter.Services.Kafka;
using DropoffOnCounter.Services.SF;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ardalis.SmartEnum;
using static DropoffOnCounter.Models.MasterData;

namespace DropoffOnCounter.Helpers
{
    class PrintHelper
    {
        /// <summary>
        /// One logger for the whole class, named after PrintHelper via reflection, so every entry
        /// from these methods shares that source.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public LP SetDataToPrintLP(ResPrintLPModel _shipment, int packageNo)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");
            string consignmentNo = _shipment.tb_ShipmentDropOff.consignmentNo;
            // Matches the consignment number case-insensitively and the package number exactly. A
            // matching row is expected, because packageDetail's fields are read below without a
            // null check.
            var packageDetail = _shipment.tb_ShipmentDropOffPackage.Where(x => x.consignmentNo.ToUpper().Equals(consignmentNo.ToUpper()) && x.packageNo.Equals(packageNo)).FirstOrDefault();

            // The LP carries fields for both print paths. The consignment number is upper-cased,
            // branch and printBy come from the logged-in session, and a missing estDelDate becomes
            // default(DateTime), which the printers treat as "no date".
            LP lp = new LP
            {
                custId = _shipment.tb_ShipmentDropOff.custId,
                consignmentNo = consignmentNo.ToUpper(),
                totalPackage = _shipment.tb_ShipmentDropOff.totalPackage,
                packageNo = packageNo,
                serviceCode = _shipment.tb_ShipmentDropOff.serviceCode,
                postalCode = _shipment.tb_ShipmentDropOff.recipientPostalCode,
                routeCode = _shipment.tb_ShipmentDropOff.routeCode,
                linehualRoute = _shipment.tb_ShipmentDropOff.linehualRoute,
                sender = _shipment.tb_ShipmentDropOff.senderName,
                recipient = _shipment.tb_ShipmentDropOff.recipientName,
                branchId = sProfile.branchId,
                senderMobile = _shipment.tb_ShipmentDropOff.senderMobile1,
                receiptMobile = _shipment.tb_ShipmentDropOff.recipientMobile1,
                receiptAddress = _shipment.tb_ShipmentDropOff.recipientAddress.RemoveLeadingSpecialChars(),
                receiptAmphur = _shipment.tb_ShipmentDropOff.recipientDistrict,
                receiptTumbon = _shipment.tb_ShipmentDropOff.recipientSubDistrict,
                receiptProvince = _shipment.tb_ShipmentDropOff.recipientProvince,
                printBy = sUser.userId,
                package = string.Empty,
                weight = Convert.ToDouble(packageDetail.dimWeight),
                sizeId = packageDetail.packageType,
                sizeDesc = packageDetail.packageDesc,
                dimBreadth = packageDetail.dimBreadth.ToString(),
                dimLength = packageDetail.dimLength.ToString(),
                dimHeight = packageDetail.dimHeight.ToString(),
                dcCode = _shipment.tb_ShipmentDropOff.dcCode,
                dcZone = _shipment.tb_ShipmentDropOff.dcZone,
                batchType = _shipment.tb_ShipmentDropOff.batchType,
                estDelDate = _shipment?.tb_ShipmentDropOff?.estDelDate ?? default,

                senderAddress = _shipment.tb_ShipmentDropOff.senderAddress,
                senderProvince = _shipment.tb_ShipmentDropOff.senderProvince,
                waybillType = _shipment.tb_ShipmentDropOff.waybillType,
                exchangeRemark = _shipment.tb_ShipmentDropOff.exchangeRemark
            };


            // The print result is not checked. The populated LP is returned whichever path runs
            // and whether or not the label actually printed.
            if (FeatureSettingExtentions.FeatureActive(FeatureNames.UsedSFLicensePlate))
            {
                PrintLPSFCloudPrint(lp);
            }
            else {
                PrintLP(lp);
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
            return lp;
        }

        /// <summary>
        /// Renders one license plate through the local Crystal Report rptLP.rpt and sends it to the
        /// configured license-plate printer. The result is true on every path; failures surface
        /// only in the log.
        /// </summary>
        public bool PrintLP(LP _lp)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");

            FunctionHelper _functionHelper = new FunctionHelper();
            ReportDocument crpt = new ReportDocument();
            CultureInfo enUS = new CultureInfo("en-US");
            string LPprinterName = sPrinter.licensePlate;
            try
            {

                string reportPath = Directory.GetCurrentDirectory() + @"\Report\";
                // Space-separated consignment, package number, total packages and route. For
                // example, "ABC123" as package 2 of 3 on route "R1" gives "ABC123 2 3 R1".
                string barcodeText = $"{_lp.consignmentNo.ToUpper()} {_lp.packageNo} {_lp.totalPackage} {_lp.routeCode}";
                string reportApp = reportPath + "rptLP.rpt";
                string printedDate = DateTime.Now.ToString("dd/MMM HH:mm", enUS);

                // A single-row table shaped to the report's consignment dataset; the report reads
                // its main fields from this row.
                var dt_consignment = new DS_LP.dt_consignmentDataTable();
                var dr = dt_consignment.NewRow();
                dr["consignment_no"] = _lp.consignmentNo.ToUpper();
                dr["tot_pkg"] = _lp.totalPackage;
                dr["pkg_no"] = _lp.packageNo;
                dr["service_code"] = _lp.serviceCode;
                dr["postal_code"] = _lp.postalCode;
                dr["route_code"] = _lp.routeCode;
                // The QR code and the linear barcode encode the same text, so either can be
                // scanned to identify the package.
                dr["QR"] = _functionHelper.GenerateQrCode(barcodeText);
                dr["lh_route"] = _lp.linehualRoute;
                dr["sender"] = _lp.sender;
                dr["recipient"] = _lp.recipient;
                dr["package"] = _lp.sizeDesc;
                dr["weight"] = _lp.weight;
                dr["LP"] = _functionHelper.GenerateBarcode(barcodeText);
                dr["Est_Del_Date"] = _lp.estDelDate.GetEstimateDelDate();
                dt_consignment.Rows.Add(dr);

                _logger.Info("ReportPath:" + reportApp);
                _logger.Info("Barcode:" + barcodeText);
                _logger.Info("Printer:" + LPprinterName);

                // Values not held in the dataset are passed as report parameters. Null strings are
                // replaced with empty ones so every parameter receives a value.
                crpt.Load(reportApp);
                crpt.SetDataSource(dt_consignment);
                crpt.SetParameterValue("branch_id", _lp.branchId);
                crpt.SetParameterValue("sort_type", _lp.batchType);
                // The recipient's mobile number is masked before printing, so the full number does
                // not appear on the label.
                crpt.SetParameterValue("receipt_mobile", _lp.receiptMobile.MaskingTelephone());
                crpt.SetParameterValue("dim_wt", string.Empty);
                crpt.SetParameterValue("receipt_address", string.IsNullOrEmpty(_lp.receiptAddress) ? string.Empty : _lp.receiptAddress);
                crpt.SetParameterValue("receipt_tumbon", string.IsNullOrEmpty(_lp.receiptTumbon) ? string.Empty : _lp.receiptTumbon);
                crpt.SetParameterValue("receipt_amphur", string.IsNullOrEmpty(_lp.receiptAmphur) ? string.Empty : _lp.receiptAmphur);
                crpt.SetParameterValue("receipt_province", string.IsNullOrEmpty(_lp.receiptProvince) ? string.Empty : _lp.receiptProvince);
                crpt.SetParameterValue("printby", _lp.printBy);
                // The "#0.#0" format always shows two decimals, so a weight of 1.5 prints as "Wt:
                // 1.50 kg.".
                crpt.SetParameterValue("size_weight", $"Pkg:({_lp.sizeDesc}), Wt: {_lp.weight.ToString("#0.#0")} kg.");
                crpt.SetParameterValue("dc_code", _lp.dcCode == null ? String.Empty : _lp.dcCode);
                crpt.SetParameterValue("dc_zone", _lp.dcZone == null ? String.Empty : _lp.dcZone);
                // A default date means no estimate was supplied, and the field is left blank
                // instead of showing a formatted minimum date.
                crpt.SetParameterValue("Est_Del_Date", _lp.estDelDate == default ? string.Empty : _lp.estDelDate.GetEstimateDelDate());
                crpt.SetParameterValue("printby", _lp.printBy);

                LPprinterName = sPrinter.licensePlate;

                crpt.PrintOptions.PrinterName = LPprinterName;
                crpt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                // Prints one copy, uncollated, from page 1 to page 1, so only the first page of
                // the report is printed.
                crpt.PrintToPrinter(1, false, 1, 1);

            }
            catch (Exception exp)
            {
                _logger.Fatal(exp, MethodBase.GetCurrentMethod().Name + "()");
            }
            finally
            {
                // Runs after success or failure, releasing the report engine's resources for this
                // document.
                crpt.Close();
                crpt.Dispose();
            }

            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
            return true;
        }

        /// <summary>
        /// Prints the receipt for a drop-off transaction. receivedType is compared
        /// case-insensitively: "all" prints original and copy, "received" only the original, "copy"
        /// only the copy, and any other value prints nothing. sendToKafka controls whether package
        /// status messages are produced first.
        /// </summary>
        public void PrintReceived(ResSaveReceivedModel _resSaveReceivedModel, string branchId, string receivedType, bool sendToKafka = true)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");

            FunctionHelper _functionHelper = new FunctionHelper();
            ReportDocument crpt = new ReportDocument();
            ReportDocument crptC = new ReportDocument();

            string reportPath = Directory.GetCurrentDirectory() + @"\Report\";
            string reportApp = reportPath + "rptRecipt.rpt";
            string reportAppC = reportPath + "rptReciptCopy.rpt";
            string receiptPrinter = sPrinter.receipt;

            CultureInfo enUS = new CultureInfo("en-US");
            // receivedDate is parsed with the invariant culture and formatted with fixed en-US, so
            // the printed date does not follow the machine's regional settings.
            DateTime _currentDateTime = DateTime.Parse(_resSaveReceivedModel.tb_ReceivedDropOffHead.receivedDate, CultureInfo.InvariantCulture);
            string printDateTime = _currentDateTime.ToString("dd/MM/yyyy HH:mm", enUS);

            int _count = _resSaveReceivedModel.tb_ReceivedDropOffDetail.Count;
            // With no detail rows, no Kafka messages are sent and nothing is printed; the report
            // documents are just closed.
            if (_count > 0)
            {
                if (sendToKafka)
                {
                    foreach (ResSaveReceivedDetail itemReceived in _resSaveReceivedModel.tb_ReceivedDropOffDetail)
                    {
                        // Packages are numbered from 1. A consignment with totalPackage 3 yields
                        // three messages with barcodes "<no> 1 3 <route>", "<no> 2 3 <route>" and
                        // "<no> 3 3 <route>".
                        for (int i = 0; i < itemReceived.totalPackage; i++)
                        {
                            DropKafkaRequest kafka = new DropKafkaRequest
                            {
                                Consignment_No = itemReceived.consignmentNo,
                                Consignment_Barcode = $"{itemReceived.consignmentNo} {i + 1} {itemReceived.totalPackage} {itemReceived.routeCode}",
                                Package_No = i + 1,
                                Total_Package = itemReceived.totalPackage,
                                Delivery_Route = itemReceived.routeCode,
                                Est_Del_Date = itemReceived.estDeldate,
                            };
                            DropStatusProduceRequest kafkaMessage = new DropStatusProduceRequest
                            {
                                ConsignmentNo = itemReceived.consignmentNo,
                                Detail = JsonConvert.SerializeObject(kafka)
                            };
                            // One message per package is sent before any printing starts, so they
                            // go out even if the later print steps throw.
                            KafkaService.SendKafka(kafkaMessage);

                        }
                    }
                }


                string receiptType_H = string.Empty;
                string receiptType_C = string.Empty;
                string LPtype = string.Empty;
                if (string.IsNullOrEmpty(LPtype))
                {
                    receiptType_H = "ต้นฉบับใบนำฝาก (Drop off)";
                    receiptType_C = "สำเนาใบนำฝาก (Drop off)";
                }
                else
                {
                    receiptType_H = "ต้นฉบับยกเลิกใบนำฝาก: " + LPtype;
                    receiptType_C = "สำเนายกเลิกใบนำฝาก: " + LPtype;
                }

                string tagLine = "ส่งไว ส่งชัวร์ ทั่วไทย";
                string operationTime = "เวลาทำการ จันทร์ - เสาร์ 08:00 - 18:00";
                string information = "ตรวจสอบสถานะสินค้าได้ที่ https://th.parcel-tracking.example/th/track";
                string contact = "ติดต่อลูกค้าสัมพันธ์ 0000";
                // A non-empty operation-hours text from the branch profile replaces the default
                // wording on the receipt.
                var vOperationDate = sProfile.operationDate;
                if (!string.IsNullOrEmpty(vOperationDate))
                    operationTime = vOperationDate;

                var dataset_RECEIPT = new DS_RECEIPT();


                // Both tables start empty so this receipt only contains rows built in this call.
                dataset_RECEIPT.dt_Head.Rows.Clear();
                dataset_RECEIPT.dt_Desc.Rows.Clear();
                int _numbering = 0;
                // Seeded with the first row's consignment so the grouping comparison below has a
                // starting value.
                string previousConsignmentNo = _resSaveReceivedModel.tb_ReceivedDropOffDetail[0].consignmentNo;

                string description = string.Empty;
                string qtyText = string.Empty;

                // Consecutive rows with the same consignment number are merged into one numbered
                // dt_Desc line. For rows A, A, B: r=0 writes A's text; r=1 adds nothing, sees B
                // next and flushes line "1."; r=2 writes B's text and, being last, flushes line
                // "2.". Only the first row of a run contributes its qty.
                for (int r = 0; r < _count; r++)
                {

                    string LPName = string.Empty;
                    string LPMobile = string.Empty;

                    bool _canceled = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].canceled ?? false;
                    string _canceledTime = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].canceledDate;

                    string _consignmentNo = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].consignmentNo;
                    int _qty = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].qty;

                    // Cancelled rows always append their consignment, quantity and cancellation
                    // time, even when they repeat the previous consignment. Recipient name and
                    // mobile are not shown for them.
                    if (_canceled)
                    {
                        LPName = "ยกเลิกรายการ Drop" + "\r\n" + "เวลาที่ยกเลิก: " + _canceledTime;
                        LPMobile = "";
                        description += _consignmentNo + "\r\n";
                        qtyText += _qty.ToString() + $"        {"\r\n"}";
                        qtyText += $"{"\r\n"}";
                        qtyText += $"{"\r\n"}";
                        description += LPName + "\r\n";
                        previousConsignmentNo = _consignmentNo;
                    }
                    else
                    {
                        LPName = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].recipientName;
                        LPMobile = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r].recipientMobile;

                        // Text is written only on the first row of a run of equal consignment
                        // numbers, so repeated package rows do not duplicate the recipient block.
                        if (r == 0 || previousConsignmentNo != _consignmentNo)
                        {
                            description += _consignmentNo + "\r\n";
                            qtyText += _qty.ToString() + $"        {"\r\n"}";
                            string recipientText = "ผู้รับ : " + LPName + "\r\n" + "Mobile : " + LPMobile;
                            qtyText += $"{"\r\n"}";
                            qtyText += $"{"\r\n"}";
                            description += recipientText + "\r\n";
                            previousConsignmentNo = _consignmentNo;
                        }
                        else
                        {
                            previousConsignmentNo = _consignmentNo;
                        }
                    }

                    // A line is flushed when the next row belongs to a different consignment or
                    // the current row is the last one. In both cases the accumulated text is reset
                    // for the next group.
                    if (r + 1 <= _count - 1)
                    {
                        string nextConsignmentNo = _resSaveReceivedModel.tb_ReceivedDropOffDetail[r + 1].consignmentNo;
                        if (nextConsignmentNo != _consignmentNo)
                        {
                            _numbering++;
                            dataset_RECEIPT.dt_Desc.Rows.Add((_numbering).ToString() + ".", description, qtyText);
                            description = "";
                            qtyText = "";
                        }

                    }
                    else if (r == _count - 1)
                    {
                        _numbering++;
                        dataset_RECEIPT.dt_Desc.Rows.Add((_numbering).ToString() + ".", description, qtyText);
                        description = "";
                        qtyText = "";
                    }
                }
                // Shown on the receipt as "userId,counterNo".
                string branchUserId = _resSaveReceivedModel.tb_ReceivedDropOffHead.userId + "," + sUser.counterNo;

                // The single head row is filled positionally, so the argument order must match the
                // column order of dt_Head.
                dataset_RECEIPT.dt_Head.Rows.Add(_resSaveReceivedModel.tb_ReceivedDropOffHead.companyName,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.companyAddress1,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.companyAddress2,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.companyTaxId,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.companyTelephone,
                    receiptType_H,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.receivedNo,
                    printDateTime,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.totalShipments ,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.totalBoxes,
                    branchUserId,
                    _resSaveReceivedModel.tb_ReceivedDropOffHead.userName,
                    "",
                    tagLine,
                    operationTime,
                    information,
                    contact);

                receiptPrinter = sPrinter.receipt;

                if (receivedType.ToLower() == "all" || receivedType.ToLower() == "received")
                {
                    crpt.Load(reportApp);
                    crpt.SetDataSource(dataset_RECEIPT);
                    crpt.PrintOptions.PrinterName = receiptPrinter;
                    crpt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                    crpt.PrintToPrinter(1, false, 1, 1);
                    // Lets the UI message loop run between print jobs, since this method runs on
                    // the calling thread.
                    System.Windows.Forms.Application.DoEvents();
                }

                if ((receivedType.ToLower() == "all" || receivedType.ToLower() == "copy") && !MasterData.sProfile.isNotPrintCopy)
                {
                    crptC.Load(reportAppC);
                    crptC.PrintOptions.PrinterName = receiptPrinter;
                    crptC.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                    // The copy reuses the same dataset and only overwrites the heading in the one
                    // head row. It therefore has to run after the original has been sent to the
                    // printer.
                    dataset_RECEIPT.dt_Head.Rows[0]["drop_head"] = receiptType_C;
                    crptC.SetDataSource(dataset_RECEIPT);
                    crptC.PrintToPrinter(1, false, 1, 1);
                    System.Windows.Forms.Application.DoEvents();
                }

            }
            // Reached only when nothing above threw, since this method has no try/finally.
            crpt.Close();
            crpt.Dispose();
            crptC.Close();
            crptC.Dispose();

            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
        }

        /// <summary>
        /// Prints a license plate through the SF cloud print service instead of the local report.
        /// The LP is mapped to a single StandardLP, the service is asked for a PDF link, and that
        /// PDF is printed asynchronously. Returns true on every path.
        /// </summary>
        public bool PrintLPSFCloudPrint(LP _lp)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");

            FunctionHelper _functionHelper = new FunctionHelper();
            ReportDocument crpt = new ReportDocument();
            CultureInfo enUS = new CultureInfo("en-US");

            try
            {
                List<StandardLP> _packages = new List<StandardLP>();
                string qrcode = $"{_lp.consignmentNo.ToUpper()} {_lp.packageNo} {_lp.totalPackage} {_lp.routeCode}";
                // Looks up the size group for the package type in the cached surcharge table.
                // Yields an empty string if the table is null or has no matching package type.
                string sizeGroup = DropoffOnCounter.Models.MasterData.RateSurcharge?.FirstOrDefault(x => x.packageType == _lp.sizeId)?.sizeGroup ?? string.Empty;
                // Fields the LP does not carry are fixed: priority 0, no product code, zero COD,
                // no price scheme. PackageDesc comes from lp.package, which SetDataToPrintLP sets
                // empty; size and weight travel in DimWtPackageDesc instead.
                StandardLP _packageItem = new StandardLP
                {
                    ConsignmentNo = _lp.consignmentNo.ToUpper(),
                    QRCode = qrcode,
                    PackageNo = _lp.packageNo,
                    QTY = _lp.totalPackage,
                    PostalCode = _lp.postalCode,
                    RouteCode = _lp.routeCode,
                    ServiceCode = _lp.serviceCode,
                    LHRoute = _lp.linehualRoute,
                    Weight = _lp.weight,
                    SenderName = _lp.sender,
                    RecipientName = _lp.recipient,
                    PackageDesc = _lp.package,
                    DimWtPackageDesc = string.IsNullOrWhiteSpace(_lp.sizeDesc) ? string.Empty : $"Pkg:{_lp.sizeDesc}, Wt: {_lp.weight.ToString("#0.#0")} kg.",
                    SenderMobile = _lp.senderMobile,
                    RecipientMobile = _lp.receiptMobile,
                    RecipientAddress = _lp.receiptAddress.RemoveLeadingSpecialChars(),
                    RecipientTumbon = _lp.receiptTumbon,
                    RecipientAmphur = _lp.receiptAmphur,
                    RecipientProvince = _lp.receiptProvince,
                    ShipmentPriority = 0,
                    EstDelDate = _lp.estDelDate,
                    CreatedDate = DateTime.Now,
                    SizeGroup = sizeGroup,
                    ProductCode = "",
                    DCCode = _lp.dcCode ?? "",
                    DCZone = _lp.dcZone ?? "",
                    PresortOption = _lp.batchType ?? "",
                    SOPDate = null,
                    CODAmount = decimal.Zero,
                    PriceSchemeId = "",
                    SFPrice = false,

                    PrintByUser = _lp.printBy,
                    SenderAddress = _lp.senderAddress,
                    SenderTumbon = _lp.senderTumbon,
                    SenderAmphur = _lp.senderAmphur,
                    SenderProvince = _lp.senderProvince,
                    waybillType = _lp.waybillType,
                    exchangeRemark = _lp.exchangeRemark
                };
                _packages.Add(_packageItem);

                // A blank result means the service produced no printable label; a non-blank value
                // is the PDF address.
                string sfCloudPrint_url = SFService.SFCloudPrintPDF(_packages);

                if (!string.IsNullOrWhiteSpace(sfCloudPrint_url))
                {
                    // The returned task is not awaited. This method returns before the download
                    // and printing finish, and their errors are only logged inside
                    // PrintLicensePlatePDF.
                    PrintLicensePlatePDF(sfCloudPrint_url, _lp.consignmentNo).ConfigureAwait(false);
                }
                else
                {
                    // The operator is shown an error dialog and asked to try again later; no label
                    // is printed.
                    var cap = "Print Label Package Error";
                    var mess = @"ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง";
                    MessageBox.Show(mess, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                _logger.Fatal(exp, MethodBase.GetCurrentMethod().Name + "()");
            }

            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");

            return true;
        }

        /// <summary>
        /// Downloads the label PDF and prints it on the license-plate printer. Printers whose name
        /// starts with "Microsoft" print straight from memory. All others first save the PDF to a
        /// per-day folder, then print it with either PdfiumViewer or Spire.PDF, depending on a
        /// feature flag.
        /// </summary>
        async static Task PrintLicensePlatePDF(string pdfUrl, string consignmentNo)
        {
            try
            {
                string printerName = sPrinter.licensePlate;

                // Sets TLS 1.2 for the whole process, which affects every later connection made
                // through ServicePointManager, not just this download.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (HttpClient httpClient = new HttpClient())
                {
                    // Allows up to two minutes for the PDF download before HttpClient cancels it.
                    httpClient.Timeout = TimeSpan.FromMinutes(2);
                    if(printerName.StartsWith("Microsoft"))       
                    {
                        // Step 1: Download PDF into memory (MemoryStream)
                        byte[] pdfData = await httpClient.GetByteArrayAsync(pdfUrl);

                        // Convert byte[] to MemoryStream
                        using (var memoryStream = new MemoryStream(pdfData))
                        {
                            PrintPdfDocumentFromStream(memoryStream, printerName);
                        }
                    }else
                    {

                        // One folder per day under D:\POS, created on first use; saved PDFs are
                        // kept there after printing.
                        var path = $@"D:\POS\LicenscPlatePDF\{DateTime.Today:yyyy-MM-dd}\";

                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);

                        // The file name is the consignment number plus the current milliseconds,
                        // e.g. "ABC123_045.pdf", so reprints within the same day usually get
                        // distinct files.
                        string fullFilePathForPrintProcess = string.Format("{0}\\{1}_{2:" + "fff" + "}{3}", path, consignmentNo, DateTime.Now, ".pdf");

                        // Step 1: Download PDF into memory (MemoryStream)
                        byte[] pdfData = await httpClient.GetByteArrayAsync(pdfUrl);

                        // Step 2: Save PDF temporarily to local file
                        File.WriteAllBytes(fullFilePathForPrintProcess, pdfData);

                        // The flag chooses PdfiumViewer, which forces landscape through the print
                        // document. Otherwise Spire.PDF prints from the saved file.
                        if (FeatureSettingExtentions.FeatureActive(FeatureNames.UsedLandscapeLicensePlate))
                        {
                            PrintLicensePlatePdfiumViewer(fullFilePathForPrintProcess, printerName);
                        }
                        else
                        {
                            PrintPdfDocumentFromFile(fullFilePathForPrintProcess, printerName);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Download and print errors end here, since the caller does not await this task.
                _logger.Error($"PrintLicenscPlatePDF Error: {ex}");
            }
        }

        /// <summary>
        /// Prints a PDF held in memory with Spire.PDF on the named printer, in landscape.
        /// </summary>
        static void PrintPdfDocumentFromStream(MemoryStream memoryStream, string printerName)
        {
            try
            {
                PdfDocument pdfDocument = new PdfDocument();
                pdfDocument.LoadFromStream(memoryStream);

                // Set printer settings
                pdfDocument.PrintSettings.PrinterName = printerName;
                pdfDocument.PrintSettings.Landscape = true; // Force to print Landscape for all printers even if they don't print as such by default.
                // Page orientation is set as well as the printer's landscape flag, so both the
                // page layout and the output are landscape.
                pdfDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;

                pdfDocument.Print();

                pdfDocument.Close();
            }
            catch (Exception e)
            {
                _logger.Error("PrintPdfDocument Error: " + e.Message);
            }
        }
        /// <summary>
        /// Prints the saved PDF with Spire.PDF. Unlike the in-memory variant, the printer's
        /// landscape flag is off while the page orientation is landscape.
        /// </summary>
        static void PrintPdfDocumentFromFile(string fullFilePathForPrintProcess, string printerName)
        {
            try
            {
                // Step 3: Load and print using Spire.PDF
                PdfDocument spireDocument = new PdfDocument();
                spireDocument.LoadFromFile(fullFilePathForPrintProcess);

                // Set printer settings
                spireDocument.PrintSettings.PrinterName = printerName;
                spireDocument.PrintSettings.Landscape = false;
                spireDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;

                // Print the document
                spireDocument.Print();

                // Close the document
                spireDocument.Close();
            }
            catch (Exception e)
            {
                _logger.Error("PrintPdfDocument Error: " + e.Message);
            }
        }
        /// <summary>
        /// Prints the saved PDF through PdfiumViewer's print document: one copy, landscape, on the
        /// named printer. Progress messages are written at Error level.
        /// </summary>
        public static void PrintLicensePlatePdfiumViewer(string fullFilePathForPrintProcess, string printerName)
        {
            try
            {
                _logger.Error("PrintLicensePlatePdfiumViewer: Start");
                using (PdfiumViewer.PdfDocument pdfDocument = PdfiumViewer.PdfDocument.Load(fullFilePathForPrintProcess))
                {
                    // Create a print document
                    using (System.Drawing.Printing.PrintDocument printDocument = pdfDocument.CreatePrintDocument())
                    {
                        // Configure printer settings
                        printDocument.PrinterSettings = new System.Drawing.Printing.PrinterSettings
                        {
                            PrinterName = printerName,
                            Copies = 1
                        };

                        // Adjust print settings and call print
                        printDocument.DefaultPageSettings.Landscape = true;
                        printDocument.Print();

                        // Close the document
                        _logger.Error($"PrintLicensePlatePdfiumViewer: Printed");
                        printDocument.Dispose();
                    }
                }
                _logger.Error($"PrintLicensePlatePdfiumViewer: File '{fullFilePathForPrintProcess}' Sent to be printed on the machine '{printerName}'");

            }
            catch (Exception e)
            {
                _logger.Error("PrintLicensePlatePdfiumViewer Error: " + e.Message);
            }
        }
    }
}
