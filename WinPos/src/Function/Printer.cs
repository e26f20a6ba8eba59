/*
 * Builds and prints the pick-up manifest for one batch. It fetches the batch's shipments, bags and
 * drop-offs from PresortService and loads them into the named DataTables of one DataSet. That
 * DataSet and some summary parameters are bound to the rptPickUpManifest Crystal report. While
 * filling the tables it also collects per-package SOP-L detail records and, when asked, SOP-P
 * status requests, and stores both in ScanCompleteDto.PrintPickupManifest before
 * StartSOPLScanComplete is called on a new frmMain. The report is then previewed in a dialog and,
 * once that closes, exported to PDF through ExportToPDFFile; errors are shown and logged, and the
 * finally block closes and disposes the report document.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.TELSAVIA;
using WinPos.Models.SOP;
using WinPos.Services;
using WinPos.Views;

namespace WinPos.Function
{
    public partial class Printer : IDisposable
    {
        /// <summary>
        /// sendSOP_P decides whether listSendSOP is filled from shipments, bag consignments and
        /// drop-offs. sendSOP_L and sendConsignmentInfo are only passed on in the model. RequestId
        /// and DestZoneCode go into the service query and are also copied onto every SOP-L detail
        /// record.
        /// </summary>
        public void PrintPickUpManifest(string batchNo, bool sendSOP_P = false, bool sendSOP_L = false, bool sendConsignmentInfo = false, string RequestId = "", string DestZoneCode = "")
        {
            // SOP-L detail records are collected here whatever sendSOP_L is; the flag only travels
            // with them in the model.
            SyncStatusSOPLRequest SyncStatusSOPLRequest = new SyncStatusSOPLRequest()
            {
                SyncStatusSOPLDetailLists = new List<SyncStatusSOPLDetail>()
            };

            // Becomes true only when response.bagDetail is non-null and has at least one entry.
            bool hasBagDetails = false;
            // Created outside the try so the finally block can close and dispose it even when the
            // fetch fails or returns null.
            ReportDocument _rptDoc = new ReportDocument();
            string RequestID = string.Empty;

            try
            {
                // The report path is built from the process's current working directory, so it
                // resolves only when that directory contains the Reports folder.
                string rptPath = string.Format("{0}\\{1}\\{2}", Directory.GetCurrentDirectory(), "Reports", "rptPickUpManifest.rpt");
                using (WebAPIUtil _webUtil = new WebAPIUtil())
                {
                    using (Config config = new Config())
                    {
                        PresortService presortService = new PresortService();

                        GetDataReportManifest response = presortService.GetPrintPickUpManifest(new Hashtable
                        {
                            {"batchNo", batchNo },
                            {"requestId", RequestId},
                            {"destZoneCode", DestZoneCode }
                        });

                        // With a null response nothing is printed, exported or queued, and no
                        // message is shown; only the finally block runs.
                        if (response != null)
                        {
                            DataSet ds = new DataSet();

                            DataTable tb_ReportType = new DataTable();
                            tb_ReportType.Columns.Add("report_type", typeof(string));
                            tb_ReportType.Columns.Add("report_no", typeof(string));
                            // One row per report type; response.reportType is enumerated without a
                            // null check, so a null list throws into the catch block.
                            foreach (var reportType in response.reportType)
                            {
                                tb_ReportType.Rows.Add(reportType.reportType, reportType.reportNo);
                            }
                            // The table names set before each Add are the names the report's
                            // tables are matched against when SetDataSource binds the DataSet.
                            tb_ReportType.TableName = "tb_ReportType"; ds.Tables.Add(tb_ReportType);

                            DataTable tb_shipment = new DataTable();
                            tb_shipment.Columns.Add("report_type", typeof(string));
                            tb_shipment.Columns.Add("con_no", typeof(string));
                            tb_shipment.Columns.Add("created_date", typeof(string));
                            tb_shipment.Columns.Add("parcel_size", typeof(string));
                            tb_shipment.Columns.Add("parcel_weight", typeof(double));
                            tb_shipment.Columns.Add("qty", typeof(int));
                            tb_shipment.Columns.Add("rec_postalcode", typeof(string));
                            tb_shipment.Columns.Add("scanned_time", typeof(string));
                            tb_shipment.Columns.Add("service_code", typeof(string));
                            tb_shipment.Columns.Add("ship_date", typeof(string));
                            tb_shipment.Columns.Add("ShipmentType", typeof(string));
                            tb_shipment.Columns.Add("total_con", typeof(int));

                            // Running totals across all three sections, later passed to the report
                            // as sum_shipment, sum_boxes and sum_weight.
                            int sum_shipment = 0, sum_box = 0;
                            double sum_weight = 0;

                            var listSendSOP = new List<SyncStatusRequest>();

                            if (response.shipmentDetail != null)
                            {
                                if (sendSOP_P)
                                {
                                    // The Select is lazy; Any and AddRange each enumerate it,
                                    // building the requests on the second pass.
                                    var listSOP = response.shipmentDetail.Select(x => new SyncStatusRequest { consignments = x.consignmentNo, linehualRoute = x.linehualRoute, routeCode = x.routeCode });
                                    if (listSOP.Any())
                                        listSendSOP.AddRange(listSOP);
                                }

                                // Each shipment is expanded into one SOP-L record per package.
                                var dataSOPL = response.shipmentDetail.Select(x => new { BatchNumber = batchNo, x.consignmentNo, x.routeCode, x.qty }).ToList();
                                foreach (var la in dataSOPL)
                                {
                                    // Example: consignment C1 with qty 3 and route R gives
                                    // barcodes "C1 1 3 R", "C1 2 3 R" and "C1 3 3 R", with
                                    // PackageNo 1 to 3 and TotalPackage 3. A qty of 0 or less adds
                                    // no records.
                                    for (int i = 0; i < la.qty; i++)
                                    {
                                        SyncStatusSOPLDetail item = new SyncStatusSOPLDetail
                                        {
                                            BatchNumber = la.BatchNumber,
                                            ConsignmentBarcode = $"{la.consignmentNo} {i + 1} {la.qty} {la.routeCode}",
                                            PackageNo = (i + 1).ToString(),
                                            TotalPackage = la.qty.ToString(),
                                            WaybillNo = la.consignmentNo,
                                            RequestID = RequestId,
                                            DestZoneCode = DestZoneCode,
                                        };

                                        SyncStatusSOPLRequest.SyncStatusSOPLDetailLists.Add(item);
                                    }
                                }

                                foreach (ShipmentDetail shipmentItem in response.shipmentDetail)
                                {
                                    // total_con is fixed at 1 for a plain shipment row; bag rows
                                    // put their contained shipment count in that column instead.
                                    int qty = 1;
                                    // scannedTime.Value and shipmentDate.Value throw on a null
                                    // date, which ends in the catch block. The time is formatted
                                    // with the current culture, so its '/' and ':' separators
                                    // follow that culture, while the ship date uses _enUS.
                                    tb_shipment.Rows.Add(
                                       shipmentItem.reportType,
                                       shipmentItem.consignmentNo,
                                       shipmentItem.createdDate,
                                       shipmentItem.parcelSize,
                                       shipmentItem.parcelWeight,
                                       shipmentItem.qty,
                                       shipmentItem.recipientPostalCode,
                                       shipmentItem.scannedTime.Value.ToString("dd/MM HH:mm"),
                                       shipmentItem.serviceCode,
                                       shipmentItem.shipmentDate.Value.ToString("dd/MM/yyyy", _enUS),
                                       shipmentItem.shipmentType,
                                       qty);
                                }
                                // Shipments are counted by distinct consignmentNo, so two rows for
                                // C1 count as one shipment. Boxes add up every row's qty, so rows
                                // with qty 2 and 3 give 5 boxes.
                                sum_shipment += response.shipmentDetail.GroupBy(x => x.consignmentNo).Count();
                                sum_box += response.shipmentDetail.Sum(x => x.qty);
                                sum_weight += response.shipmentDetail.Sum(x => x.parcelWeight);
                            }

                            // batchDate.Value throws when the batch has no date, aborting the
                            // whole print.
                            string batch_date = response.batchDate.Value.ToString("yyyyMMdd", _enUS);
                            // The QR header is built here, before bag and drop-off totals are
                            // added, so its counts cover only direct shipments. Example: 2
                            // shipments with 5 boxes give "yyyyMMdd_branch_batch_2_5||", and bag
                            // entries are appended later.
                            string qr_batch_default = $"{batch_date}_{Models.Master.oProfile.branchId}_{response.batchNo}_{sum_shipment}_{sum_box}||";

                            #region Insert : BagDetail,BagConsignmentDetails,DropoffDetails => PickUpManifestDetails

                            if (response.bagDetail != null)
                            {
                                // Bag SOP-L records and bag SOP-P requests are added only when
                                // bagConsignmentDetails has entries, even though bag rows are
                                // added to the report whenever bagDetail is non-null.
                                if (response?.bagConsignmentDetails?.Count > 0)
                                {
                                    if (sendSOP_P)
                                    {
                                        // The SOP-P requests come from the consignments inside
                                        // bags, not from the bag numbers themselves.
                                        var listSOP = response.bagConsignmentDetails.Select(x => new SyncStatusRequest { consignments = x.consignmentNo, linehualRoute = x.linehualRoute, routeCode = x.routeCode });
                                        if (listSOP.Any()) listSendSOP.AddRange(listSOP);
                                    }

                                    // A bag gives one SOP-L record with its bagNo as both barcode
                                    // and waybill, without PackageNo or TotalPackage.
                                    foreach (var bagItem in response.bagDetail)
                                    {
                                        SyncStatusSOPLDetail SyncStatusSOPLDetail = new SyncStatusSOPLDetail
                                        {
                                            BatchNumber = batchNo,
                                            ConsignmentBarcode = bagItem.bagNo,
                                            WaybillNo = bagItem.bagNo,
                                            RequestID = RequestId,
                                            DestZoneCode = DestZoneCode,
                                        };

                                        SyncStatusSOPLRequest.SyncStatusSOPLDetailLists.Add(SyncStatusSOPLDetail);
                                    }
                                }

                            #endregion


                            #region **DetailBAG**

                                // Bag rows go into tb_shipment with "BAG" as ShipmentType and
                                // blank size, postal code and service code, so the report lists
                                // them alongside shipments.
                                foreach (var bagItem in response.bagDetail)
                                {
                                    tb_shipment.Rows.Add(
                                    //ประเภทการรายงาน   (static)
                                    bagItem.reportType,
                                    //เลข BagNo
                                    bagItem.bagNo,
                                    //วันที่สร้าง
                                    bagItem.bagDate,
                                    //จำนวนชิ้น  (static)
                                    "",
                                    //น้ำหนักของบ๊อก
                                    bagItem.totalWeight,
                                    //บ๊อก
                                    bagItem.totalBox,
                                    //รหัสไปรษณีย์ (static)
                                    "",
                                    //เวลาที่สแกน
                                    bagItem.scannedTime.Value.ToString("dd/MM HH:mm"),
                                    //รหัสบริการ (static)
                                    "",
                                    //วันที่สร้าง ขนส่ง
                                    bagItem.bagDate,
                                    // ประเภท ShipmentType "BAG"
                                    "BAG",
                                    //เอาไว้บอก จำนวน ที่อยู้ใน BagContain
                                    bagItem.totalShipment
                                    );
                                }
                                // A bag adds its totalShipment to the shipment total rather than
                                // 1, so a bag of 3 consignments counts as 3 shipments.
                                sum_shipment += response.bagDetail.Sum(x => x.totalShipment);
                                sum_box += response.bagDetail.Sum(x => x.totalBox);
                                sum_weight += response.bagDetail.Sum(x => x.totalWeight);

                                // Any() is true only for a non-empty list, so an empty bagDetail
                                // leaves hasBagDetails false.
                                hasBagDetails = response.bagDetail.Any();
                            }

                            #endregion **DetailBAG**

                            tb_shipment.TableName = "tb_shipment"; ds.Tables.Add(tb_shipment);

                            #region **DetailDropOff**
                            // Drop-off rows use their own table, whose qty column is a string.
                            DataTable tb_dropoff = new DataTable();
                            tb_dropoff.Columns.Add("report_type", typeof(string));
                            tb_dropoff.Columns.Add("con_no", typeof(string));
                            tb_dropoff.Columns.Add("created_date", typeof(string));
                            tb_dropoff.Columns.Add("ship_date", typeof(string));
                            tb_dropoff.Columns.Add("service_code", typeof(string));
                            tb_dropoff.Columns.Add("qty", typeof(string));
                            tb_dropoff.Columns.Add("box_no", typeof(string));
                            tb_dropoff.Columns.Add("scanned_time", typeof(string));
                            tb_dropoff.Columns.Add("parcel_weight", typeof(double));

                            if (response.dropOffDetail != null)
                            {
                                if (sendSOP_P)
                                {
                                    var listSOP = response.dropOffDetail.Select(x => new SyncStatusRequest { consignments = x.consignmentNo, linehualRoute = x.linehualRoute, routeCode = x.routeCode });
                                    if (listSOP.Any())
                                        listSendSOP.AddRange(listSOP);
                                }

                                // qty is converted with Convert.ToInt32 before the same
                                // per-package expansion used for shipments; a value that cannot
                                // convert throws into the catch block.
                                var dataSOPL = response.dropOffDetail.Select(x => new { BatchNumber = batchNo, x.consignmentNo, x.routeCode, qty = Convert.ToInt32(x.qty) }).ToList();
                                foreach (var la in dataSOPL)
                                {
                                    for (int i = 0; i < la.qty; i++)
                                    {
                                        SyncStatusSOPLDetail item = new SyncStatusSOPLDetail
                                        {
                                            BatchNumber = la.BatchNumber,
                                            ConsignmentBarcode = $"{la.consignmentNo} {i + 1} {la.qty} {la.routeCode}",
                                            PackageNo = (i + 1).ToString(),
                                            TotalPackage = la.qty.ToString(),
                                            WaybillNo = la.consignmentNo,
                                            RequestID = RequestId,
                                            DestZoneCode = DestZoneCode,
                                        };

                                        SyncStatusSOPLRequest.SyncStatusSOPLDetailLists.Add(item);
                                    }
                                }

                                foreach (var shipmentItem in response.dropOffDetail)
                                {
                                    // Each drop-off row gets the fixed report type "DROPOFF
                                    // SHIPMENT" rather than a value from the response.
                                    tb_dropoff.Rows.Add(
                                       //ประเภทการรายงาน (static)
                                       "DROPOFF SHIPMENT",
                                       //เลขพัสดุ
                                       shipmentItem.consignmentNo,
                                       // วันที่สร้าง
                                       shipmentItem.creteDate,
                                       //วันที่จัดส่ง
                                       shipmentItem.shipDate.Value.ToString("dd/MM/yyyy", _enUS),
                                       //รหัสบริการ
                                       shipmentItem.serviceCode,
                                       //จำนวนชิ้น
                                       shipmentItem.qty,
                                       //เลขบ๊อก
                                       shipmentItem.boxNo,
                                       //เวลาที่สแกน
                                       shipmentItem.scannedTime.Value.ToString("dd/MM HH:mm"),
                                       // น้ำหนัก
                                       shipmentItem.parcelWeight
                                       );
                                }

                                #region Boxes, Shipments

                                // Counting follows the shipment rules: distinct consignments and
                                // summed qty. A null parcelWeight adds 0.
                                sum_shipment += response.dropOffDetail.GroupBy(x => x.consignmentNo).Count();
                                sum_box += response.dropOffDetail.Sum(x => Convert.ToInt32(x.qty));
                                sum_weight += response.dropOffDetail.Sum(x => x.parcelWeight ?? 0);

                                #endregion
                            }

                            #endregion **DetailDropOff**

                            tb_dropoff.TableName = "tb_dropoff"; ds.Tables.Add(tb_dropoff);
                            // PDFs go to ExportPDF under the current working directory;
                            // ExportToPDFFile creates the folder.
                            string folderExportPdf_ = Directory.GetCurrentDirectory() + "\\ExportPDF";

                            #region Paperwork
                            DataTable tb_batch = new DataTable();
                            tb_batch.Columns.Add("batch_no", typeof(string));
                            tb_batch.Columns.Add("batch_date", typeof(string));
                            tb_batch.Columns.Add("truck_id", typeof(string));
                            tb_batch.Columns.Add("route_code", typeof(string));
                            tb_batch.Columns.Add("driver_id", typeof(string));
                            tb_batch.Columns.Add("driver_name", typeof(string));
                            tb_batch.Columns.Add("batch_type", typeof(string));
                            tb_batch.Columns.Add("Booking_No", typeof(string));
                            tb_batch.Columns.Add("batch_barcode", typeof(byte[]));

                            QRCoder qrcoder = new QRCoder();
                            // The batch barcode image is stored as bytes in the byte[] column
                            // batch_barcode.
                            byte[] qr_batch_byte = qrcoder.GenerateBarcode(response.batchNo);

                            tb_batch.Rows.Add(
                               response.batchNo,
                               response.batchDate.Value.ToString("dd-MMM-yy"),
                               response.truckId,
                               response.routeCode,
                               response.driverId,
                               response.driverName,
                               response.batchType,
                               response.bookingNo,
                               qr_batch_byte);

                            tb_batch.TableName = "tb_batch"; ds.Tables.Add(tb_batch);


                            // A null bagDetail is replaced with an empty list, so no bag entries
                            // are appended.
                            foreach (var item in response?.bagDetail ?? new List<ResGetPickUpManifestBagDetailModel>())
                            {
                                // Example: bag B1 holding 3 shipments in 4 boxes appends
                                // "B1_1_1_3_4||" to the header.
                                qr_batch_default += $"{item.bagNo}_1_1_{item.totalShipment}_{item.totalBox}||";
                            }

                            // The full string, header plus bag entries, is encoded into one QR
                            // image stored as the single row of tb_qr.
                            byte[] qr_picked_byte = qrcoder.GenerateQrCode_Batch(qr_batch_default);

                            DataTable tb_qr = new DataTable();
                            tb_qr.Columns.Add("qr", typeof(byte[]));

                            tb_qr.Rows.Add(qr_picked_byte);

                            tb_qr.TableName = "tb_qr"; ds.Tables.Add(tb_qr);

                            #endregion

                            // The report must be loaded before SetDataSource and
                            // SetParameterValue, which act on the loaded definition.
                            _rptDoc.Load(rptPath);
                            _rptDoc.SetDataSource(ds);

                            // The shop name is shown as "branchName (branchId)".
                            _rptDoc.SetParameterValue("shop_name", Models.Master.oProfile.branchName + " (" + Models.Master.oProfile.branchId + ")");
                            _rptDoc.SetParameterValue("sum_boxes", sum_box);
                            _rptDoc.SetParameterValue("sum_weight", sum_weight);
                            _rptDoc.SetParameterValue("sum_shipment", sum_shipment);
                            _rptDoc.SetParameterValue("batch_type", response.batchType);

                            _rptDoc.PrintOptions.PaperSize = PaperSize.PaperA4;

                            // The model is assigned before StartSOPLScanComplete runs, so it is
                            // already in place if that call reads it.
                            ScanCompleteDto.PrintPickupManifest = new PrintPickupManifestModel
                            {
                                SyncStatusSOPLRequest = SyncStatusSOPLRequest,
                                BatchNo = batchNo,
                                HasBagDetails = hasBagDetails,
                                SendSOPL = sendSOP_L,
                                SendConsignmentInfo = sendConsignmentInfo,
                                SyncStatuses = listSendSOP
                            };

                            // frmMain is created here only to call StartSOPLScanComplete. This
                            // runs before the preview opens, so it is not held back by the dialog.
                            frmMain fm = new frmMain();
                            fm.StartSOPLScanComplete();

                            log.Info("ScanComplete : PrintPickUpManifest : End");

                            #region Crystal Report
                            frmPreviewPrint frmPreview = new frmPreviewPrint(_rptDoc);
                            // ShowDialog blocks until the preview closes; the PDF export waits for
                            // that.
                            frmPreview.ShowDialog();

                            // Example file name: PICKEDUP-B001-BR01.pdf for batch B001 at branch
                            // BR01. An export failure is caught and reported like any other error.
                            ExportToPDFFile(_rptDoc, $"PICKEDUP-{batchNo}-{Models.Master.oProfile.branchId}", folderExportPdf_);
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is shown and logged but not rethrown, so the caller cannot tell
                // that printing failed.
                MessageBox.Show(ex.ToString());
                log.Error("PrintPickUpManifest Error : " + ex.ToString());
            }
            finally
            {
                // Runs on success, on error and when the response is null, closing the report
                // loaded from rptPath.
                _rptDoc.Close();
                _rptDoc.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Saves the report as folder\name.pdf, creating the folder when missing.
        /// </summary>
        private void ExportToPDFFile(ReportDocument report, string name, string folder)
        {
            Directory.CreateDirectory(folder);
            // Errors from ExportToDisk are not caught here; they propagate to the caller.
            report.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine(folder, name + ".pdf"));
        }
    }
}
