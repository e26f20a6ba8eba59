/*
 * Fetches drop-off batches and consignments from a remote API, shows them in the counter's receive
 * and confirm grids, and turns one consignment's detail response into print-label models. GetBatch
 * fills the batch grid and then awaits GetConsignment for the first batch, which fills the receive
 * grid. CheckConsignmentDuplicate then moves a scanned consignment from the receive grid to the
 * confirm grid once it shows as printed. GetConsignmentDetail and GetConsignmentDetailAndSave
 * fetch one consignment and pass the response through ConvertConsigntoShipment and
 * ConvertConsigntoPackage. UpdatestatusConsignment and UpdatePrintLabel send status updates built
 * by the private ConsignmentUpdateResquest helper, and SaveTempShipment posts packages one at a
 * time. All API calls share one static ApiParsing instance, and a rejected response is reported
 * through a dialog and the log rather than thrown.
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.Extension.EstimateDelDate;
using DropoffOnCounter.Log;
using DropoffOnCounter.Models.JalratroFriends;
using static DropoffOnCounter.Models.MasterData;
using DropoffOnCounter.Models.Shipment;
using DropoffOnCounter.Views.Dialog;
using DropoffOnCounter.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DropoffOnCounter.Extension
{
    /// <summary>
    /// Holds no state of its own beyond the logger and the ApiParsing instance, so every method
    /// reads the sApiKFDetail, sApiDetail, sProfile and sUser settings at call time.
    /// </summary>
    public static class JalratroFriendsExtension
    {
        /// <summary>
        /// Keyed by the declaring type, so every entry written from these extension methods carries
        /// this class's name.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One instance serves every GET, POST and PUT below; the base URL and credentials are
        /// passed on each call instead of being stored here.
        /// </summary>
        static ApiParsing apiParsing = new ApiParsing();
        public static ResPrintLPModel ConvertConsigntoShipment(this ConsignmentDetailResponse ConsignmentDetailResponse)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");
            try
            {
                // Copies the response's Data fields one to one into a new ShipmentInfoDetail. Any
                // exception in the initializer is caught below and turns the whole result into
                // null: a null Data or RecipientAddress, an unparsable CodAmount, or an estimated
                // date in the wrong shape.
                ResPrintLPModel resPrintLPModel = new ResPrintLPModel();
                resPrintLPModel.tb_ShipmentDropOff = new ShipmentInfoDetail()
                {
                    custId = ConsignmentDetailResponse.Data.CustId,
                    consignmentNo = ConsignmentDetailResponse.Data.ConsignmentNo,
                    senderName = ConsignmentDetailResponse.Data.SenderName,
                    senderAddress = ConsignmentDetailResponse.Data.SenderAddress,
                    senderProvince = ConsignmentDetailResponse.Data.SenderProvince,
                    senderPostalCode = ConsignmentDetailResponse.Data.SenderZipcode,
                    senderMobile1 = ConsignmentDetailResponse.Data.SenderMobile1,
                    senderMobile2 = ConsignmentDetailResponse.Data.SenderMobile2,
                    senderTelephone = ConsignmentDetailResponse.Data.SenderTelephone,
                    senderEmail = ConsignmentDetailResponse.Data.SenderEmail,
                    senderContactPerson = ConsignmentDetailResponse.Data.SenderContactperson,
                    recipientName = ConsignmentDetailResponse.Data.RecipientName,
                    recipientAddress = ConsignmentDetailResponse.Data.RecipientAddress.RemoveLeadingSpecialChars(),
                    recipientSubDistrict = ConsignmentDetailResponse.Data.RecipientSubdistrict,
                    recipientDistrict = ConsignmentDetailResponse.Data.RecipientDistrict,
                    recipientProvince = ConsignmentDetailResponse.Data.RecipientProvince,
                    recipientPostalCode = ConsignmentDetailResponse.Data.RecipientZipcode,
                    recipientMobile1 = ConsignmentDetailResponse.Data.RecipientMobile1,
                    recipientMobile2 = ConsignmentDetailResponse.Data.RecipientMobile2,
                    recipientTelephone = ConsignmentDetailResponse.Data.RecipientTelephone,
                    recipientEmail = ConsignmentDetailResponse.Data.RecipientEmail,
                    recipientContactPerson = ConsignmentDetailResponse.Data.RecipientContactperson,
                    serviceCode = ConsignmentDetailResponse.Data.ServiceCode,
                    codAmount = Convert.ToDouble(ConsignmentDetailResponse.Data.CodAmount),
                    codType = ConsignmentDetailResponse.Data.CodType ,
                    totalPackage = ConsignmentDetailResponse.Data.TotPkg,
                    declareValue = ConsignmentDetailResponse.Data.DeclareValue,
                    refNo = ConsignmentDetailResponse.Data.RefNo,
                    merchantId = ConsignmentDetailResponse.Data.MerchantId,
                    routeCode = ConsignmentDetailResponse.Data.RouteCode,
                    linehualRoute = ConsignmentDetailResponse.Data.LinehualRoute,
                    dcCode = ConsignmentDetailResponse.Data.DcCode,
                    dcZone = ConsignmentDetailResponse.Data.DcZone,
                    batchType = ConsignmentDetailResponse.Data.BatchType,
                    estDelDate = DateTime.ParseExact(ConsignmentDetailResponse.Data.ConsignmentNo.GetEstDelDate(ConsignmentDetailResponse.Data.ServiceCode),"yyyyMMdd HH:mm:ss",null)
                };
                // Reached only when every field above converted, so a non-null return always
                // carries a parsed estDelDate.
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
                return resPrintLPModel;
            }
            catch (Exception ex)
            {
                // Callers such as GetConsignmentDetail pass this null straight into their returned
                // tuple, so its first element can be null even when the API call itself succeeded.
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                return null;
            }
        }
        public static List<ResPrintLPPackageDetail> ConvertConsigntoPackage(this ConsignmentDetailResponse ConsignmentDetailResponse)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");
            try
            {
                // Builds one entry per package in Data.Packages, each stamped with the parent
                // consignment number. A null Packages list or a non-numeric PackageNo throws, and
                // the catch below then returns null for the whole list.
                List<ResPrintLPPackageDetail> resPrintLPPackageDetail = new List<ResPrintLPPackageDetail>();
                foreach (ConsignmentDetailResponse.PackageDetail packages in ConsignmentDetailResponse.Data.Packages)
                {
                    ResPrintLPPackageDetail resPrintLPPackage = new ResPrintLPPackageDetail();
                    resPrintLPPackage.consignmentNo = ConsignmentDetailResponse.Data.ConsignmentNo;
                    resPrintLPPackage.packageNo = Convert.ToInt32(packages.PackageNo);
                    // A null or empty weight becomes 0 rather than failing; a non-empty weight is
                    // kept as a double.
                    if (string.IsNullOrEmpty(packages.Weight))
                        resPrintLPPackage.dimWeight = 0;
                    else
                        resPrintLPPackage.dimWeight = Convert.ToDouble(packages.Weight);
                    resPrintLPPackage.packageDesc = packages.SizeDesc;
                    resPrintLPPackage.packageType = packages.SizeId;
                    // Dimensions are parsed as double and then rounded by Convert.ToInt32, which
                    // rounds halves to even. For example, "12.5" gives 12, "13.5" gives 14 and
                    // "12.6" gives 13. Blank values become 0.
                    if (string.IsNullOrEmpty(packages.Length))
                        resPrintLPPackage.dimLength = 0;
                    else
                        resPrintLPPackage.dimLength = Convert.ToInt32(Convert.ToDouble(packages.Length));
                    if (string.IsNullOrEmpty(packages.Breadth))
                        resPrintLPPackage.dimBreadth = 0;
                    else
                        resPrintLPPackage.dimBreadth = Convert.ToInt32(Convert.ToDouble(packages.Breadth));
                    if (string.IsNullOrEmpty(packages.Height))
                        resPrintLPPackage.dimHeight = 0;
                    else
                        resPrintLPPackage.dimHeight = Convert.ToInt32(Convert.ToDouble(packages.Height));
                    // Every dimension and the weight are assigned on each path, so
                    // SaveTempShipment can read their .Value without hitting null for lists built
                    // here.
                    resPrintLPPackageDetail.Add(resPrintLPPackage);
                }
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
                return resPrintLPPackageDetail;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                return null;
            }
        }
        /// <summary>
        /// The scanned text must equal the receive grid's Receive_Consignment_No cell exactly, case
        /// included. Only the first matching row is used.
        /// </summary>
        public static void CheckConsignmentDuplicate(this string Consignment, DataGridView dgvReceive, DataGridView dgvConfirm)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");
            var checkConsignmentDuplicate = dgvReceive.Rows.Cast<DataGridViewRow>()
            .Where(x => Convert.ToString(x.Cells["Receive_Consignment_No"].Value) == Consignment)
            .Select(s => new
            {
                consignment = Convert.ToString(s.Cells["Receive_Consignment_No"].Value),
                serviceCode = Convert.ToString(s.Cells["Receive_ServiceCode"].Value),
                StatusPrint = Convert.ToString(s.Cells["Receive_PrintLT"].Value),
                rowIndex = s.Index
            }).FirstOrDefault();

            // The printed text is the same value GetConsignment writes into the print-status
            // column when the print status code is MDE.
            if (checkConsignmentDuplicate != null && checkConsignmentDuplicate.StatusPrint == "พิมพ์แล้ว")
            {
                // Adds a row to the confirm grid with a running number, the consignment and the
                // service code. ConsignmentUpdateResquest later reads that layout back as Cells[1]
                // and Cells[2].
                dgvConfirm.Rows.Add(dgvConfirm.RowCount + 1, checkConsignmentDuplicate.consignment, checkConsignmentDuplicate.serviceCode);
                // rowIndex was captured before any change, and adding to the other grid does not
                // shift it, so this removes exactly the matched row.
                dgvReceive.Rows.RemoveAt(checkConsignmentDuplicate.rowIndex);
                dgvConfirm.Refresh();
                dgvReceive.Refresh();
            }
            else if (checkConsignmentDuplicate != null && checkConsignmentDuplicate.StatusPrint != "พิมพ์แล้ว")
            {
                // The consignment is in the batch but its label has not been printed, so it stays
                // in the receive grid.
                ExtensionMethod.DialogAndLoger(WarningEnum.pleasePrintLPBefore.Name, WarningEnum.pleasePrintLPBefore.Value);
            }
            else
            {
                // No receive row matched. Neither grid changes.
                new frmShowDialogCustom1(WarningEnum.consignmentNotMatching.Name, WarningEnum.consignmentNotMatching.Value, "รับทราบ").ShowDialog();
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
        }
        public static async Task GetBatch(this string keyword, TextBox txtConsignment, Button btnConfirm, Button btnPrint, DataGridView dgvReceive, DataGridView dgvConfirm, DataGridView dgvBatch, CheckBox chkAll)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            // Lets pending UI messages run before the grids are cleared and the long API call
            // starts.
            System.Windows.Forms.Application.DoEvents();
            dgvBatch.Clear();
            dgvReceive.Clear();
            dgvConfirm.Clear();
            // Both buttons stay disabled on every exit from this method, including the success
            // path further down.
            btnConfirm.Disabled();
            btnPrint.Disabled();
            bool ResponseOK;
            try
            {
                // The keyword is formatted into the getBatchNo query string and sent to the
                // sApiKFDetail endpoint with its app id and key.
                BatchResponse batchResponse = await apiParsing.GetAPIWIthQueryString<BatchResponse>(
               sApiKFDetail.urlApi,
               KFEnum.getBatchNo.Controller,
               KFEnum.getBatchNo.Method,
               string.Format(KFEnum.getBatchNo.QueryString, keyword),
               sApiKFDetail.appId,
               sApiKFDetail.appKey);

                // The null-conditional chain rules out a null response, Data or Batches before
                // Success is read, so the later Count() and foreach cannot hit null.
                ResponseOK = batchResponse?.Data?.Batches != null
                && !string.IsNullOrEmpty(batchResponse.ToString())
                 && batchResponse.Success == true;
                if (!ResponseOK)
                {
                    ExtensionMethod.DialogAndLoger(WarningEnum.getBatchNoError.Name, WarningEnum.getBatchNoError.Value);
                    return;
                }
                else if (!(batchResponse.Data.Batches.Count() > 0))
                {
                    // A successful reply with no batches gets its own notice, and the grids stay
                    // cleared.
                    new frmShowDialogCustom1(WarningEnum.notHaveBatch.Name, WarningEnum.notHaveBatch.Value, "ตกลง").ShowDialog();
                    return;
                }
                else
                {
                    foreach (BatchResponse.Batch row in batchResponse.Data.Batches)
                    {
                        // The first column is a running row number; the batch number goes in
                        // Cells[1], which the auto-load below reads.
                        dgvBatch.Rows.Add(dgvBatch.RowCount + 1, row.BatchNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the API call or from filling the grid is logged and shown as
                // the same error as a rejected reply. The method then returns with the grids
                // cleared and the buttons disabled.
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                ExtensionMethod.DialogAndLoger(WarningEnum.getBatchNoError.Name, WarningEnum.getBatchNoError.Value);
                return;
            }

            // Loads the consignments of the first batch automatically, so the receive grid is
            // filled without a separate batch selection.
            if (dgvBatch.RowCount > 0)
            {
                dgvConfirm.Clear();
                dgvReceive.Clear();
                // This await sits outside the try block, so an exception from GetConsignment
                // reaches GetBatch's caller. The consignment box is enabled only after the receive
                // grid has been filled.
                await dgvBatch.Rows[0].Cells[1].Value.ToString().GetConsignment(dgvReceive, dgvConfirm, chkAll);
                txtConsignment.ClearAndFocus();
                txtConsignment.Enabled = true;
                btnConfirm.Disabled();
                btnPrint.Disabled();
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
        }
        public static async Task GetConsignment(this string Batch_No, DataGridView dgvReceive, DataGridView dgvConfirm, CheckBox chkAll)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            Application.DoEvents();
            dgvReceive.Clear();
            // The select-all box is reset to unchecked because the receive grid has just been
            // emptied.
            chkAll.Enabled = true;
            chkAll.Checked = false;
            ConsignmentResponse consignmentResponse = await apiParsing.GetAPIWIthQueryString<ConsignmentResponse>(
              sApiKFDetail.urlApi,
              KFEnum.getConsignment.Controller,
              KFEnum.getConsignment.Method,
              string.Format(KFEnum.getConsignment.QueryString, Batch_No),
              sApiKFDetail.appId,
              sApiKFDetail.appKey);

            // Same null-safe acceptance check as in GetBatch. An empty consignment list is
            // accepted and simply leaves the receive grid empty.
            bool ResponseOK = consignmentResponse?.Data?.Consignments != null
              && !string.IsNullOrEmpty(consignmentResponse.ToString())
              && consignmentResponse.Success == true
              && consignmentResponse.Data.Consignments.Count >= 0;
            if (!ResponseOK)
            {
                ExtensionMethod.DialogAndLoger(WarningEnum.getConsignmentError.Name, WarningEnum.getConsignmentError.Value);
                return;
            }
            else
            {
                foreach (ConsignmentResponse.ConsignmentByBatch row in consignmentResponse.Data.Consignments)
                {
                    // Counts confirm-grid rows holding this consignment number. Any match means it
                    // was already confirmed, so it is not shown again, which keeps the receive and
                    // confirm grids disjoint when a batch is reloaded.
                    int ConsignmentDuplicate =
                        (from DataGridViewRow x in dgvConfirm.Rows where Convert.ToString(x.Cells["Confirm_Consignment_No"].Value) == row.ConsignmentNo select new { names = x.Cells["Confirm_Consignment_No"].Value })
                        .Count();
                    if (ConsignmentDuplicate < 1)
                    {
                        // Consignments the server already reports as dropoff_confirmed are never
                        // listed.
                        if (row.StatusCode == "dropoff_confirmed")
                        {
                            continue;
                        }
                        // A null code is treated as empty, and upper-casing makes the MDE match
                        // case-insensitive, so "mde" also counts as printed.
                        var printStatusCode = (row.PrintStatusCode ?? string.Empty).ToUpper();
                        var PrintStatus = (printStatusCode == "MDE") ? "พิมพ์แล้ว" : "";
                        // Column order: unchecked selection box, running number, reference,
                        // consignment, sender, receiver, print status, service code.
                        // CheckConsignmentDuplicate reads the consignment, print-status and
                        // service-code cells by name.
                        dgvReceive.Rows.Add(false, dgvReceive.RowCount + 1, row.RefNo, row.ConsignmentNo, row.SenderName, row.ReceiverName, PrintStatus, row.ServiceCode);
                    }
                }
            }
            dgvReceive.Refresh();
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
        }
        public static async Task<(ResPrintLPModel, List<ResPrintLPPackageDetail>)> GetConsignmentDetail(this string Consignment)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            // A GET to the sApiKFDetail endpoint with the consignment number formatted into the
            // query string.
            ConsignmentDetailResponse ConsignmentDetailResponse = await apiParsing.GetAPIWIthQueryString<ConsignmentDetailResponse>(
               sApiKFDetail.urlApi,
               KFEnum.getConsignmentDetail.Controller,
               KFEnum.getConsignmentDetail.Method,
               string.Format(KFEnum.getConsignmentDetail.QueryString, Consignment),
               sApiKFDetail.appId,
               sApiKFDetail.appKey);
            // Only Data and Success are checked here. Field-level problems surface later as null
            // tuple elements from the two conversions.
            bool ResponseOK = ConsignmentDetailResponse?.Data != null
                && !string.IsNullOrEmpty(ConsignmentDetailResponse.ToString())
                && ConsignmentDetailResponse.Success == true;
            if (!ResponseOK)
            {
                ExtensionMethod.DialogAndLoger(WarningEnum.getConsignmentError.Name, WarningEnum.getConsignmentError.Value);
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                // Returns (null, null) after the dialog, so callers must check both elements
                // before using them.
                return (null, null);
            }
            else
            {
                // Each conversion runs independently, so one element of the tuple can be null
                // while the other is filled.
                ResPrintLPModel resConDropAlready = ConsignmentDetailResponse.ConvertConsigntoShipment();
                List<ResPrintLPPackageDetail> resPrintLPPackageDetail = ConsignmentDetailResponse.ConvertConsigntoPackage();
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                return (resConDropAlready, resPrintLPPackageDetail);
            }
        }
        public static async Task<(ResPrintLPModel, List<ResPrintLPPackageDetail>)> GetConsignmentDetailAndSave(this string Consignment, string branchId)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            // The request body carries the branch and the consignment number instead of a query
            // string.
            ConsignmentDetailRequest consignmentDetailRequest = new ConsignmentDetailRequest()
            {
                branchId = branchId,
                consignmentNo = Consignment
            };
            // Unlike GetConsignmentDetail, this POSTs to the sApiDetail endpoint with its own
            // credentials. A "/" is appended to that base URL before the call.
            ConsignmentDetailResponse ConsignmentDetailResponse = await apiParsing.PostAPIWIthTInputServerlesss<ConsignmentDetailRequest, ConsignmentDetailResponse>(
                  sApiDetail.urlApi + "/",
                  KFEnum.getConsignmentDetailAndSave.Controller,
                  KFEnum.getConsignmentDetailAndSave.Method,
                  KFEnum.getConsignmentDetailAndSave.QueryString,
                  consignmentDetailRequest,
                  sApiDetail.appId,
                  sApiDetail.appKey);
            // The response is judged and converted exactly as in GetConsignmentDetail, so the same
            // (null, null) and partly-null rules apply.
            bool ResponseOK = ConsignmentDetailResponse?.Data != null
                && !string.IsNullOrEmpty(ConsignmentDetailResponse.ToString())
                && ConsignmentDetailResponse.Success == true;
            if (!ResponseOK)
            {
                ExtensionMethod.DialogAndLoger(WarningEnum.getConsignmentError.Name, WarningEnum.getConsignmentError.Value);
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                return (null, null);
            }
            else
            {
                ResPrintLPModel resConDropAlready = ConsignmentDetailResponse.ConvertConsigntoShipment();
                List<ResPrintLPPackageDetail> resPrintLPPackageDetail = ConsignmentDetailResponse.ConvertConsigntoPackage();
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                return (resConDropAlready, resPrintLPPackageDetail);
            }
        }
        /// <summary>
        /// Sends one PUT covering every row in the grid. A null consignment makes the request
        /// builder take its per-row branch.
        /// </summary>
        public static async Task<bool> UpdatestatusConsignment(this DataGridView dataGrid, string statusCode)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            ConsignmentUpdateResponse updateConsignmentResponse = await apiParsing.PutAPIWIthTInput<ConsignmentUpdateResquest, ConsignmentUpdateResponse>(
           sApiKFDetail.urlApi,
           KFEnum.updatestatusConsignment.Controller,
           KFEnum.updatestatusConsignment.Method,
           KFEnum.updatestatusConsignment.QueryString,
           ConsignmentUpdateResquest(null, dataGrid, statusCode),
           sApiKFDetail.appId,
           sApiKFDetail.appKey);

            // Only a non-null response with Success true counts. The grid is read again below only
            // to name the consignments in the error.
            bool ResponseOK = (updateConsignmentResponse != null && !string.IsNullOrEmpty(updateConsignmentResponse.ToString()) && updateConsignmentResponse.Success == true);
            if (!ResponseOK)
            {
                string Consignment = "";
                // Joins every row's Cells[1] value with a trailing comma, so rows "A1" and "B2"
                // give "A1,B2," appended to the warning text.
                foreach (DataGridViewRow row in dataGrid.Rows) Consignment = Consignment + row.Cells[1].Value.ToString() + ",";
                ExtensionMethod.DialogAndLoger(WarningEnum.recordPrintError.Name, WarningEnum.recordPrintError.Value + Consignment);
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                return false;
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            return true;
        }
        /// <summary>
        /// Sends a status update for a single consignment. No estimated delivery date is included,
        /// unlike the grid form.
        /// </summary>
        public static async Task<bool> UpdatePrintLabel(this string Consignment, string statusCode)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            ConsignmentUpdateResponse updateConsignmentResponse = await apiParsing.PutAPIWIthTInput<ConsignmentUpdateResquest, ConsignmentUpdateResponse>(
               sApiKFDetail.urlApi,
               KFEnum.updatePrintLabel.Controller,
               KFEnum.updatePrintLabel.Method,
               KFEnum.updatePrintLabel.QueryString,
               ConsignmentUpdateResquest(Consignment, null, statusCode),
               sApiKFDetail.appId,
               sApiKFDetail.appKey);
            // Same acceptance rule as UpdatestatusConsignment. The consignment number is appended
            // to the warning text directly.
            bool ResponseOK = (updateConsignmentResponse != null && !string.IsNullOrEmpty(updateConsignmentResponse.ToString()) && updateConsignmentResponse.Success == true);
            if (!ResponseOK)
            {
                ExtensionMethod.DialogAndLoger(WarningEnum.recordPrintError.Name, WarningEnum.recordPrintError.Value + Consignment);
                _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
                return false;
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().DeclaringType}()");
            return true;
        }
        /// <summary>
        /// Builds the PUT body. Every entry gets droppedLocation from sProfile.branchId at the
        /// moment of the call.
        /// </summary>
        private static ConsignmentUpdateResquest ConsignmentUpdateResquest(string Consignment, DataGridView dataGrid, string statusCode)
        {
            _logger.Info($"{SmartLog.startMethod}{MethodBase.GetCurrentMethod().Name}()");
            ConsignmentUpdateResquest consignmentUpdateResquest = new ConsignmentUpdateResquest();
            consignmentUpdateResquest.Consignments = new System.Collections.Generic.List<ConsignmentUpdateResquest.ConsignmentUpdate>();
            // A null or empty consignment selects grid mode: one entry per row, with Cells[1] as
            // the consignment and Cells[2] as the service code used for the estimated delivery
            // date. Any other value produces exactly one entry.
            if (Consignment == null || Consignment == "")
            {
                foreach (DataGridViewRow row in dataGrid.Rows)
                    consignmentUpdateResquest.Consignments.Add(new ConsignmentUpdateResquest.ConsignmentUpdate()
                    {
                        ConsignmentNo = row.Cells[1].Value.ToString(),
                        StatusCode = statusCode,
                        droppedLocation = sProfile.branchId,
                        EstDeliveryDate = row.Cells[1].Value.ToString().GetEstDelDate(row.Cells[2].Value.ToString())
                    });
            }
            else
            {
                // The single-consignment form leaves EstDeliveryDate unset.
                consignmentUpdateResquest.Consignments.Add(new ConsignmentUpdateResquest.ConsignmentUpdate()
                {
                    ConsignmentNo = Consignment,
                    StatusCode = statusCode,
                    droppedLocation = sProfile.branchId
                });
            }
            _logger.Info($"{SmartLog.endMethod}{MethodBase.GetCurrentMethod().Name}()");
            return consignmentUpdateResquest;
        }
        /// <summary>
        /// Posts one package at a time with a synchronous request and stops at the first failure.
        /// Packages sent before the failing one have already been posted when false is returned.
        /// </summary>
        public static bool SaveTempShipment(this List<ResPrintLPPackageDetail> packageDetail)
        {
            ResSaveTempShipmentModel resSaveTempShipmentModel = new ResSaveTempShipmentModel();
            foreach (ResPrintLPPackageDetail package in packageDetail)
            {
                SaveTempShipmentModel saveTempShipmentModel = new SaveTempShipmentModel()
                {
                    consignmentNo = package.consignmentNo,
                    packageNo = package.packageNo,
                    dimWeight = package.dimWeight.Value,
                    dimBreadth = (int)package.dimBreadth.Value,
                    dimLength = (int)package.dimLength.Value,
                    dimHeight = (int)package.dimHeight.Value,
                    branchId = sProfile.branchId,
                    userId = sUser.userId
                };
                // The package is serialized and sent to DropOff/SaveTempShipment on the sApiDetail
                // endpoint together with the current branch and user.
                string json = JsonConvert.SerializeObject(saveTempShipmentModel);
                var ResultAPISaveTemp = ApiHelper.RequestWebApiPost(
                   sApiDetail.urlApi,
                   "DropOff",
                   "SaveTempShipment",
                   sApiDetail.appId,
                   sApiDetail.appKey,
                   json
                );
                // A null or blank reply ends the loop with false, before any deserialization is
                // tried.
                if (ResultAPISaveTemp == null) return false;
                if (string.IsNullOrWhiteSpace(ResultAPISaveTemp))
                    return false;
                resSaveTempShipmentModel = (ResSaveTempShipmentModel)JsonConvert.DeserializeObject(ResultAPISaveTemp, typeof(ResSaveTempShipmentModel));
                // Any status code other than the text "200", or a missing status object, ends the
                // loop with false.
                if (resSaveTempShipmentModel?.status?.statusCode != "200")
                    return false;
            }

            // Each reply is checked in the loop; the status checked here comes from the last
            // package's reply and is absent when there were no packages.
            if (resSaveTempShipmentModel?.status?.statusCode == "200")
                return true;
            else
                return false;
        }
    }
}
