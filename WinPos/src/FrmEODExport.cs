/*
 * Looks up shipments for the date in DateTimePicker1 and shows them in the grid, then on export
 * writes that day's consignment and package data to an Excel workbook and a tab-separated SWB text
 * file in a folder the user picks. Both handlers take the branch from Master.oProfile and the date
 * from the picker, and build a yyyyMMdd string from it. Export only runs once the grid has a data
 * source, which is set only after a search returns shipment rows. Each handler catches its
 * exceptions and only logs the message, so a failed call shows the user nothing.
 */
using Newtonsoft.Json;
using WinPos.Models;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Log;
using WinPos.Views;

namespace WinPos
{
    public partial class frmEODExport : Form
    {
        /// <summary>
        /// One logger shared by every instance, tagged with this form's type.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used to format the export date so its year and digits follow the Gregorian en-US form
        /// whatever the thread culture is.
        /// </summary>
        private static readonly CultureInfo _enUs = new CultureInfo("en-US");

        public frmEODExport()
        {
            // Set before InitializeComponent so the picker's "d MMM yy" shows English month names.
            // It also fixes '.' as the decimal separator for the weight text in GenerateSWBFile.
            // The setting stays on this thread after the form closes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            InitializeComponent();
        }

        /// <summary>
        /// Sends the chosen date to the CutOff/GetExportMDE call with the branch id and binds the
        /// returned shipments to the grid. If the response or its shipmentDetail is null, the grid
        /// keeps whatever rows it showed before.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Formatted with the thread culture, which is the en-US culture set in the
                // constructor, so it matches the _enUs string built on export.
                string reportDate = DateTimePicker1.Value.ToString("yyyyMMdd");

                using (WebAPIUtil _util = new WebAPIUtil())
                using (Config _config = new Config())
                {
                    Hashtable parm = new Hashtable();
                    parm.Add("reportDate", reportDate);

                    // If the ApiUrl app setting is missing, ToString on null throws, and the catch
                    // below only logs it.
                    GetExportDataRs respData = _util.GetWebAPI<GetExportDataRs>(System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                        "CutOff",
                        "GetExportMDE",
                        _config.getAppIDServerless(),
                        _config.getAppKeyServerless(),
                        Master.oProfile.branchId,
                        parm,
                        false,
                        false);

                    if (respData != null)
                    {
                        if (respData.shipmentDetail != null)
                        {
                            // Turning off auto-generation keeps only the designer columns, each
                            // bound through its DataPropertyName.
                            dgvShipmentForBatch.AutoGenerateColumns = false;
                            dgvShipmentForBatch.DataSource = respData.shipmentDetail;
                            dgvShipmentForBatch.Refresh();
                            // Refresh runs first, then the selection is cleared so no row starts
                            // highlighted.
                            dgvShipmentForBatch.ClearSelection();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnSearch_Click Error : " + ex.Message);
            }
        }

        /// <summary>
        /// Asks the server for the export data of the date now in the picker, which may differ from
        /// the date that filled the grid. It then writes the .xls workbook and the SWB text file
        /// and shows a dialog after each one.
        /// </summary>
        private void btnExportMDE_Click(object sender, EventArgs e)
        {
            DataTable dtMDE;
            DataTable dtSwbFiles;
            DataSet dsExport;

            try
            {
                using (WebAPIUtil _util = new WebAPIUtil())
                using (Config _config = new Config())
                {
                    if (dgvShipmentForBatch.DataSource != null)
                    {
                        string scanned_date = DateTimePicker1.Value.ToString("yyyyMMdd", _enUs);
                        ExportFileMDERq searchRq = new ExportFileMDERq();
                        searchRq.branchId = Master.oProfile.branchId;
                        searchRq.reportDate = scanned_date;
                        string jsonRq = JsonConvert.SerializeObject(searchRq);
                        string webAPIUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/CutOff/ExportFileMDE";
                        // PUTs a JSON body holding branchId and reportDate. If the consignment or
                        // package list in the reply is null, the foreach below throws, and the
                        // catch logs it with no file written.
                        string respData = _util.PutWebApiHelper(webAPIUrl,
                            jsonRq,
                            _config.getAppIDServerless(),
                            _config.getAppKeyServerless()
                        );
                        ExportFileMDERs objRs = (ExportFileMDERs)JsonConvert.DeserializeObject(respData, typeof(ExportFileMDERs));

                        //Create a temp DataSet
                        dsExport = new DataSet("MED");

                        //Create a Temp Table
                        dtMDE = new DataTable();
                        // Rows.Add at the loop below fills columns by position, so this column
                        // order and the argument order there must change together.
                        dtMDE.Columns.Add("booking_no", typeof(string));
                        dtMDE.Columns.Add("consignment_no", typeof(string));
                        dtMDE.Columns.Add("ref_no", typeof(string));
                        dtMDE.Columns.Add("payerid", typeof(string));
                        dtMDE.Columns.Add("payer_name", typeof(string));
                        dtMDE.Columns.Add("payer_address1", typeof(string));
                        dtMDE.Columns.Add("payer_address2", typeof(string));
                        dtMDE.Columns.Add("payer_zipcode", typeof(string));
                        dtMDE.Columns.Add("payer_telephone", typeof(string));
                        dtMDE.Columns.Add("payer_fax", typeof(string));
                        dtMDE.Columns.Add("payment_mode", typeof(string));
                        dtMDE.Columns.Add("sender_address1", typeof(string));
                        dtMDE.Columns.Add("sender_address2", typeof(string));
                        dtMDE.Columns.Add("sender_zipcode", typeof(string));
                        dtMDE.Columns.Add("sender_fax", typeof(string));
                        dtMDE.Columns.Add("recipient_address1", typeof(string));
                        dtMDE.Columns.Add("recipient_address2", typeof(string));
                        dtMDE.Columns.Add("recipient_zipcode", typeof(string));
                        dtMDE.Columns.Add("recipient_fax", typeof(string));
                        dtMDE.Columns.Add("service_code", typeof(string));
                        dtMDE.Columns.Add("declare_value", typeof(string));
                        dtMDE.Columns.Add("payment_type", typeof(string));
                        dtMDE.Columns.Add("commodity_code", typeof(string));
                        dtMDE.Columns.Add("remark", typeof(string));
                        // The only column that is not a string. Rows.Add converts codAmount to
                        // double and throws if it can't.
                        dtMDE.Columns.Add("cod_amount", typeof(double));
                        dtMDE.Columns.Add("return_pod_hc", typeof(string));
                        dtMDE.Columns.Add("return_invoice_hc", typeof(string));

                        foreach (ExportFileMDEConsignment objCon in objRs.consignment)
                        {
                            dtMDE.Rows.Add(objCon.bookingNo, objCon.consignmentNo, objCon.refNo, objCon.payerId, objCon.payerName, objCon.payerAddress1, objCon.payerAddress2, objCon.payerZipcode, objCon.payerTelephone
                                       , objCon.payerFax, objCon.paymentMode, objCon.senderAddress1, objCon.senderAddress2, objCon.senderZipcode, objCon.senderFax, objCon.recipientAddress1, objCon.recipientAddress2
                                       , objCon.recipientZipcode, objCon.recipientFax, objCon.serviceCode, objCon.declareValue, objCon.paymentType, objCon.commodityCode, objCon.remark, objCon.codAmount, objCon.returnPodHc, objCon.returnInvoiceHc);
                        }

                        //Adding the Table 
                        dtMDE.TableName = "Consignments";
                        dsExport.Tables.Add(dtMDE);

                        //Create Temp Table 
                        dtSwbFiles = new DataTable();
                        // Same positional rule as the consignment table: Rows.Add in the loop
                        // fills these seven columns in this order.
                        dtSwbFiles.Columns.Add("consignment_no", typeof(string));
                        dtSwbFiles.Columns.Add("mps_code", typeof(string));
                        dtSwbFiles.Columns.Add("pkg_length", typeof(string));
                        dtSwbFiles.Columns.Add("pkg_breadth", typeof(string));
                        dtSwbFiles.Columns.Add("pkg_height", typeof(string));
                        dtSwbFiles.Columns.Add("pkg_wt", typeof(string));
                        dtSwbFiles.Columns.Add("pkg_qty", typeof(string));

                        foreach (ExportFileMDEPackage objPAC in objRs.package)
                        {
                            dtSwbFiles.Rows.Add(objPAC.consignmentNo, objPAC.mpsCode, objPAC.pkgLlength, objPAC.pkgBreadthHeight, objPAC.pkgBreadthHeight, objPAC.pkgWeight, objPAC.pkgQty);
                        }

                        //Adding the Table 
                        dtSwbFiles.TableName = "Packages";
                        dsExport.Tables.Add(dtSwbFiles);

                        string strPath = string.Empty;
                        string strFileName = string.Empty;
                        string filepath = string.Empty;

                        // If the dialog is cancelled, strPath and filepath stay empty. new
                        // FileInfo(filepath) then throws ArgumentException, the catch logs it, and
                        // nothing is written.
                        FolderBrowserDialog FBD = new FolderBrowserDialog();
                        if (FBD.ShowDialog() == DialogResult.OK)
                        {
                            //extract file to folder selected by user
                            strPath = FBD.SelectedPath;
                            // The name is the branch id, "-MDE-" and the yyyyMMdd date; for
                            // example branch "BKK" gives "BKK-MDE-<date>.xls" in the chosen
                            // folder.
                            strFileName = Master.oProfile.branchId + "-MDE-" + scanned_date + ".xls";
                            filepath = strPath + @"\" + strFileName;
                        }
                        if (dsExport.Tables.Count < 1)
                            return;
                        if (dsExport.Tables.Count > 0)
                        {
                            // An existing file is deleted so that ExcelPackage starts an empty
                            // workbook instead of loading the old file and failing on the
                            // duplicate sheet names.
                            if (File.Exists(filepath)) File.Delete(filepath);
                            FileInfo file = new FileInfo(filepath);
                            using (ExcelPackage pck = new ExcelPackage(file))
                            {
                                ExcelWorksheet ws = pck.Workbook.Worksheets.Add("Consignments");
                                // Passing true writes the column names in row 1 with data from row
                                // 2; TableStyles.None adds no Excel table object.
                                ws.Cells["A1"].LoadFromDataTable(dsExport.Tables["Consignments"], true, TableStyles.None);

                                ws = pck.Workbook.Worksheets.Add("Packages");
                                ws.Cells["A1"].LoadFromDataTable(dsExport.Tables["Packages"], true, TableStyles.None);

                                pck.Workbook.Properties.Title = "Generate by WinPos";
                                pck.Workbook.Properties.Author = "Sample Author";
                                pck.Workbook.Properties.Subject = "AUTO POS";
                                // Nothing reaches disk until Save, so an exception above leaves no
                                // workbook file behind, apart from the delete already done.
                                pck.Save();
                            }

                            frmShowDialogInformation frmInfor = new frmShowDialogInformation("Export สำเร็จ", "Export MDE file Completed\r\nFile Name : " + filepath);
                            frmInfor.ShowDialog();

                            // Runs only after the user closes the first dialog, and writes to the
                            // same folder. GenerateSWBFile catches its own errors, so the second
                            // success dialog appears even if no SWB file was saved.
                            GenerateSWBFile(scanned_date, strPath, objRs.swbFile);

                            frmShowDialogInformation frmInfor2 = new frmShowDialogInformation("Export สำเร็จ", "Export SWB file for Sorter Completed");
                            frmInfor2.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnExportMDE_Click Error : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the whole text in memory, starting with an empty CRLF line and then one
        /// CRLF-ended line per record. Each line holds the consignment number, an empty field (two
        /// tabs), zipcode, service code, package count, weight and volume, separated by tabs. A
        /// null list writes nothing and logs nothing.
        /// </summary>
        private void GenerateSWBFile(string scanned_date, string path, List<ExportFileMDESwbFile> exportFileMDESwbFiles)
        {
            try
            {
                if (exportFileMDESwbFiles != null)
                {
                    string fileData = "\r\n";

                    foreach (ExportFileMDESwbFile exportFileMDESwbFile in exportFileMDESwbFiles)
                    {
                        string consignmentNo = exportFileMDESwbFile.consignmentNo;
                        string recipientZipcode = exportFileMDESwbFile.recipientZipcode;
                        string serviceCode = exportFileMDESwbFile.serviceCode;
                        int totalPkg = exportFileMDESwbFile.totalPkg;
                        double totalWeight = exportFileMDESwbFile.totalWeight;
                        double cbm = exportFileMDESwbFile.cbm;

                        fileData += consignmentNo + "\t\t";
                        fileData += recipientZipcode + "\t";
                        fileData += serviceCode + "\t";
                        fileData += totalPkg + "\t";
                        // Default double text under the thread culture, with full precision and no
                        // fixed decimals.
                        fileData += totalWeight + "\t";
                        // Always three decimals, rounded; for example 12.3456 becomes "12.346",
                        // and the integer part keeps at least one digit.
                        fileData += cbm.ToString("###0.##0") + "\r\n";
                    }

                    // The branch id is upper-cased here but not in the MDE file name, so the two
                    // names may differ in case.
                    string fileName = "SWB_" + Master.oProfile.branchId.ToString().ToUpper() + "_" + scanned_date + ".txt";
                    using (FileUtil file = new FileUtil())
                    {
                        file.SaveFileHelper(path, fileName, fileData);
                    }
                    _log.Info("Save SWB file :" + fileName);
                }

            }
            catch (Exception ex)
            {
                // Logs only the message. The caller goes on to show its completion dialog either
                // way.
                _log.Error("frmExport.GenerateSWBFile Exception|" + ex.Message);
            }
        }
    }
}
