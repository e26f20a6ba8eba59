/*
 * Runs the manage, history and scan-correction parts of the D2H form. Selecting a head row loads
 * its detail items into D2HDto.D2HManageItem and sets the button states from the row's status. The
 * button handlers act on the current head or detail row through the D2H services and then refresh
 * the grids. During scanning, a timer polls a serial weight scale into lblWeightValue, and
 * ConvertLicensePlates reads that label and the corrected scan data to build the plate that
 * btnNewLabel prints. The history search binds or exports rows for the chosen date range and
 * sender filters.
 */
using Ardalis.SmartEnum;
using EDCLibrary.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using static WeightLibrary.WeightScale;
using WinPos.Common;
using WinPos.Const;
using WinPos.Const.D2H;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Models.PricePortal;
using WinPos.Services;
using WinPos.Services.D2H;
using WinPos.Services.PricePortal;
using StandardLP = DropoffOnCounter.Models.StandardLP;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {
        /// <summary>
        /// Loads the detail items of one D2H number into the shared D2HDto.D2HManageItem list and
        /// binds a seven-field projection to the detail grid. btnReceived_Click later filters that
        /// same list by D2HNo, so this must have run for the selected head first. If the service
        /// call throws, the list and the grid keep their earlier contents and the error is only
        /// logged.
        /// </summary>
        private void ResetManagementDetailGrid(string d2hNo)
        {
            try
            {
                D2HDto.D2HManageItem = D2HDetailService.GetD2HManageSearchItem(d2hNo);
                // The anonymous projection decides which properties the grid can show; the detail
                // handlers read column index 3 of this grid as the consignment number.
                var items = (from x in D2HDto.D2HManageItem
                             select new
                             {
                                 x.ID,
                                 x.SenderMobileNo,
                                 x.SenderName,
                                 x.ConsignmentNo,
                                 x.DimPackageDesc,
                                 x.RecipientMobileNo,
                                 x.RecipientName
                             }).ToList();

                dgvManageD2HDetail.AutoGenerateColumns = false;
                dgvManageD2HDetail.DataSource = items;
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one (one level deep only),
                // otherwise the outer message; every handler here logs the same way.
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Clears the head/detail display before ManagementSearch reloads it, so stale rows do not
        /// remain if the search finds nothing.
        /// </summary>
        internal void btnManageSearch_Click(object sender, EventArgs e)
        {
            ClearDataManageGrid();
            ManagementSearch();
        }

        /// <summary>
        /// Maps a head status to the four action buttons: Pending allows everything except
        /// Received, Deleted disables all four, Completed enables all four, and Paid allows only
        /// Received and Print LP. The match is case-sensitive, and any other value leaves the
        /// buttons as they were.
        /// </summary>
        private void StatusManageUI(string status)
        {
            if (status == "Pending")
            {
                btnCancelD2H.Enabled = true;
                btnCancelPackage.Enabled = true;
                btnReceived.Enabled = false;
                btnPrintLP.Enabled = true;
            }
            else if (status == "Deleted")
            {
                btnCancelD2H.Enabled = false;
                btnCancelPackage.Enabled = false;
                btnReceived.Enabled = false;
                btnPrintLP.Enabled = false;
            }
            else if (status == "Completed")
            {
                btnCancelD2H.Enabled = true;
                btnCancelPackage.Enabled = true;
                btnReceived.Enabled = true;
                btnPrintLP.Enabled = true;
            }
            else if (status == "Paid")
            {
                btnCancelD2H.Enabled = false;
                btnCancelPackage.Enabled = false;
                btnReceived.Enabled = true;
                btnPrintLP.Enabled = true;
            }
        }

        /// <summary>
        /// Column 1 of the head grid holds the D2H number and column 2 its status. The label and
        /// buttons are updated before the detail grid reloads, so they still reflect the new row if
        /// that load fails.
        /// </summary>
        internal void dgvManageD2HHead_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var d2hNo = (string)dgvManageD2HHead.Rows[e.RowIndex].Cells[1].Value;
                var status = (string)dgvManageD2HHead.Rows[e.RowIndex].Cells[2].Value;

                SetValueToD2HNo(d2hNo, status);
                StatusManageUI(status);

                ResetManagementDetailGrid(d2hNo);
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Shows the D2H number and colours it by status: black for Pending, red for Deleted,
        /// medium blue for Completed, forest green for Paid. Any other status changes the text but
        /// keeps the previous colour.
        /// </summary>
        private void SetValueToD2HNo(string d2hNo, string status)
        {
            lblD2HNo.Text = d2hNo;
            if (status == "Pending")
            {
                lblD2HNo.ForeColor = Color.FromKnownColor(KnownColor.Black);
            }
            else if (status == "Deleted")
            {
                lblD2HNo.ForeColor = Color.FromKnownColor(KnownColor.Red);
            }
            else if (status == "Completed")
            {
                lblD2HNo.ForeColor = Color.FromKnownColor(KnownColor.MediumBlue);
            }
            else if (status == "Paid")
            {
                lblD2HNo.ForeColor = Color.FromKnownColor(KnownColor.ForestGreen);
            }
        }

        /// <summary>
        /// Prints the received report for the current head row. It runs only when a head row is
        /// selected and detail items are loaded. A Pending head is first marked Completed both in
        /// the service and in the grid cell.
        /// </summary>
        internal void btnReceived_Click(object sender, EventArgs e)
        {
            try
            {
                // D2HManageItem is filled by ResetManagementDetailGrid on row enter, so a Count of
                // zero means no details were loaded for the selection.
                if (dgvManageD2HHead.SelectedRows.Count > 0 && D2HDto.D2HManageItem.Count > 0)
                {
                    var d2hNo = (string)dgvManageD2HHead.CurrentRow.Cells[1].Value;
                    var status = (string)dgvManageD2HHead.CurrentRow.Cells[2].Value;

                    if (status == "Pending")
                    {
                        // Change status to Completed when Print D2H Received.

                        var d2HHead = D2HHeadService.GetD2HHeadByD2HNo(d2hNo);

                        // The service is called only when the lookup returned a head with a
                        // number. The grid cell below is set to Completed either way.
                        if (d2HHead.D2HNo != null)
                        {
                            D2HHeadService.D2HExcuteCompleted(d2HHead.D2HNo);
                        }

                        // Only the cell text changes here; the button states from StatusManageUI
                        // are recomputed on the next RowEnter.
                        dgvManageD2HHead.CurrentRow.Cells[2].Value = "Completed";
                    }

                    // Restricts the loaded items to the current D2H number, since the report is
                    // built from the list passed in.
                    var model = D2HDto.D2HManageItem.Where(x => x.D2HNo == d2hNo).ToList();
                    if (!D2HService.PrintD2HReceivedReport(model))
                    {
                        var msg = "ไม่สามารถพิมพ์ใบนำฝากได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง";
                        var title = "Print Received D2H No. Error";
                        msg.PopupAlert(title);
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Exports D2HDto.D2HReports rather than a fresh query, using the history date pickers only
        /// to build the yyyyMMdd range passed with it. For example, the fifth of March gives a
        /// string ending in 0305.
        /// </summary>
        internal void btnExcel_Click(object sender, EventArgs e)
        {
            if (dgvManageD2HHead.SelectedRows.Count > 0)
            {
                // Formatting with the _enUS provider keeps the digits and calendar independent of
                // the machine's culture.
                var d2hDateFrom = dtHisFrom.Value.ToString("yyyyMMdd", _enUS);
                var d2hDateTo = dtHisTo.Value.ToString("yyyyMMdd", _enUS);

                if (!D2HPvsService.ExportD2HToExcelReport(D2HDto.D2HReports, d2hDateFrom, d2hDateTo))
                {
                    var msg = "ไม่สามารถพิมพ์ Excel ได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง";
                    var title = "Print Excel D2H No. Error";
                    msg.PopupAlert(title);
                }
            }
        }
        /// <summary>
        /// Deletes the consignment selected in the detail grid after a yes/no confirmation. The
        /// wait cursor set here is restored in finally on every path, including the early exits and
        /// exceptions.
        /// </summary>
        internal void btnCancelPackage_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (dgvManageD2HDetail.SelectedRows.Count > 0)
                {
                    var yesNo = new frmD2HYesNo();
                    yesNo.lblFirstRow.Text = "ต้องการลบพัสดุนี้ทันที";

                    if (yesNo.ShowDialog() == DialogResult.OK)
                    {
                        var d2hNo = (string)dgvManageD2HHead.CurrentRow.Cells[1].Value;
                        // Column 3 of the detail grid is the consignment number, paired with the
                        // head's D2H number to identify the detail to delete.
                        var consignmentNo = (string)dgvManageD2HDetail.CurrentRow.Cells[3].Value;

                        var isDeleted = D2HDetailService.DeleteD2HDetail(d2hNo, consignmentNo);
                        if (!isDeleted)
                        {
                            var msg = "ไม่สามารถลบพัสดุดังกล่าวได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง";
                            var title = "Delete Package Error";
                            msg.PopupAlert(title);
                        }
                        else
                        {
                            // The status is read from the head grid cell as it stands before any
                            // refresh.
                            var headStatus = (string)dgvManageD2HHead.CurrentRow.Cells[2].Value;

                            #region Change H status Completed → Pending

                            // After a package is removed from a Completed head, the head is moved
                            // back to Pending; the comparison ignores case. The message, head
                            // refresh and re-enabling of Cancel D2H happen only when that status
                            // change succeeds.
                            if (headStatus.ToUpper() == "Completed".ToUpper())
                            {
                                if (D2HHeadService.D2HExcutePending(d2hNo))
                                {
                                    var msg = "ลบพัสดุ " + consignmentNo + " เรียบร้อยแล้ว";
                                    var title = "Cancel D2H No.";
                                    msg.PopupAlert(title);

                                    ManagementSearch();

                                    btnCancelD2H.Enabled = true;
                                }
                            }

                            #endregion

                            // Runs after every successful delete, whatever the head status, so the
                            // removed row disappears from the detail grid.
                            ResetManagementDetailGrid(d2hNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Cancels the whole D2H number of the current head row after asking for a reason. Deleted
        /// and Paid heads are refused with an alert, and a blank number or a blank reason returns
        /// silently. The cursor is still reset in finally.
        /// </summary>
        internal void btnCancelD2H_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (dgvManageD2HHead.SelectedRows.Count > 0)
                {
                    var d2hNo = (string)dgvManageD2HHead.CurrentRow.Cells[1].Value;
                    if (string.IsNullOrWhiteSpace(d2hNo)) return;

                    var status = (string)dgvManageD2HHead.CurrentRow.Cells[2].Value;

                    // The status comparisons ignore case; a null status cell makes ToUpper throw,
                    // which the catch below logs.
                    if (status.ToUpper() == "Deleted".ToUpper())
                    {
                        var msg = "เลขที่ใบนำฝาก: " + d2hNo + "|นี้ถูกยกเลิกเรียบร้อยแล้ว";
                        var title = "Cancel D2H No. Error";
                        msg.PopupAlert(title);

                        return;
                    }

                    if (status.ToUpper() == "Paid".ToUpper())
                    {
                        var msg = "กรุณายกเลิกใบเสร็จรับเงิน|ก่อนยกเเลิกใบนำฝากนี้อีกครั้ง";
                        var title = "Cancel D2H No. Error";
                        msg.PopupAlert(title);

                        return;
                    }

                    // The popup collects a free-text reason that is passed to D2HExcuteDeleted
                    // together with the number.
                    var popupForm = new frmD2HPopupTextbox();
                    popupForm.lblFirstRow.Text = "กรุณาระบุเหตุผล";

                    var dialogResult = popupForm.ShowDialog();

                    if (dialogResult == DialogResult.OK)
                    {
                        var reason = popupForm.ReasonStr;
                        if (string.IsNullOrWhiteSpace(reason)) return;

                        var isDeleted = D2HHeadService.D2HExcuteDeleted(d2hNo, reason);
                        if (!isDeleted)
                        {
                            var msg = "ไม่สามารถยกเลิกใบนำฝากได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง";
                            var title = "Cancel D2H No. Error";
                            msg.PopupAlert(title);
                        }
                        else
                        {
                            var msg = "ยกเลิกใบนำฝาก " + d2hNo + " เรียบร้อยแล้ว";
                            var title = "Cancel D2H No.";
                            msg.PopupAlert(title);
                        }
                        // Refreshes the head list after either outcome, so the grid shows the
                        // service's current status.
                        ManagementSearch();
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Prints the license plate for the consignment in column 3 of the selected detail row.
        /// </summary>
        internal void btnPrintLP_Click(object sender, EventArgs e)
        {
            if (dgvManageD2HDetail.SelectedRows.Count > 0)
            {
                var trackingCode = dgvManageD2HDetail.CurrentRow.Cells[3].Value.ToString();
                LicensePlateService.PrintLP(trackingCode);
            }
        }

        /// <summary>
        /// Polls the weight scale on each tick. The configuration is re-read every time, and the
        /// timer stops as soon as the RS232 scale is marked offline. The connection is attempted
        /// once, guarded by firstConnected.
        /// </summary>
        internal void TimerWeightScale_Tick(object sender, EventArgs e)
        {
            try
            {
                using (var config = new Config())
                {
                    Master.WeightScale weightScale = config.ReadWeightScaleConfig();

                    if (!weightScale.RS232.Online)
                    {
                        TimerWeightScale.Stop();
                        return;
                    }

                    // firstConnected is cleared whether or not Connect succeeds, so later ticks
                    // never try to connect again.
                    if (firstConnected)
                    {
                        bool connected = WeightLib.Connect(
                            weightScale.RS232.Port,
                            Convert.ToInt32(weightScale.RS232.BaudRate),
                            weightScale.RS232.Parity,
                            weightScale.RS232.StopBits,
                            weightScale.RS232.DataBits,
                            weightScale.RS232.Handshake,
                            weightScale.RS232.RtsEnable
                        );
                        firstConnected = false;

                        // On a failed connection the timer is stopped and disposed and a warning
                        // is shown, which ends weighing for this form.
                        if (!connected)
                        {
                            TimerWeightScale.Stop();
                            TimerWeightScale.Dispose();

                            MessageBox.Show(
                                "ไม่สามารถเชื่อมต่อเครื่องชั่งน้ำหนักได้ กรุณาติดต่อ IT Helpdesk เพื่อแก้ไขปัญหา",
                                "แจ้งเตือน",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );

                            return;
                        }
                    }

                    WeightRequest weightRequest = new WeightRequest();

                    // Maps the configured model name to the library enum. An unlisted name leaves
                    // weightRequest.model at its default value.
                    switch (weightScale.RS232.Model)
                    {
                        case "METTLER":
                            weightRequest.model = Model.METTLER;
                            break;
                        case "APM":
                            weightRequest.model = Model.APM;
                            break;
                        case "CAS":
                            weightRequest.model = Model.CAS;
                            break;
                    }

                    var response = WeightLib.GetWeight(weightRequest);

                    // A null response leaves both the stored weight and the label unchanged. The
                    // label uses "#0.000", so 1.5 shows as 1.500; ConvertLicensePlates later
                    // parses this text back into the weight.
                    if (response != null)
                    {
                        Master.oWeightScale.Weigh = response.weight;
                        lblWeightValue.Text = Master.oWeightScale.Weigh.ToString("#0.000");
                    }
                }
            }
            catch (Exception ex)
            {
                // Starting the timer in the catch keeps polling alive after a failed read, even if
                // it had been stopped earlier in the tick.
                TimerWeightScale.Start();
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Switching tabs discards any scan in progress. It clears the shared D2H data and counters
        /// before reloading the package master and product categories, and it resets the totals,
        /// the head state and the D2H number.
        /// </summary>
        internal void tbD2H_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                D2HService.D2HClearAllCommon();
                ClearCountPackage();

                ShowDynamic();
                RetrievePackageMaster();

                ClearDataAllGrid();
                InitialMasterProductCategory();

                btnComplete.Enabled = false;
                btnConfirm.Enabled = false;

                lblPaymentTotal.Text = "0.00";
                _D2HHeadState = D2HHeadState.State.empty;
                txtD2HNo.Text = string.Empty;

                ResetUIForNextScan();
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Lets the user correct the recipient address only when the current scan failed on the
        /// recipient postal code (fail case 4). The choice from the postal-code dialog is written
        /// into the scan data and marked Updated, which is what later lets btnNewLabel print a new
        /// plate.
        /// </summary>
        internal void lblRecipientPostalCode_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //FailCase = 4 : RecipientPostal fail
                if (D2HDto.CurrentScanQR.FailCase == 4)
                {
                    var searchForm = new frmPostalCode() { Tag = "D2H" };
                    searchForm.ShowDialog();

                    // The dialog returns its choice through the shared Master.oPostalCode. All
                    // four fields empty is treated as a cancel, and nothing is changed.
                    if (string.IsNullOrEmpty(Master.oPostalCode.district)
                        && string.IsNullOrEmpty(Master.oPostalCode.amphur)
                        && string.IsNullOrEmpty(Master.oPostalCode.province)
                        && string.IsNullOrEmpty(Master.oPostalCode.postalCode))
                    { return; }

                    D2HDto.CurrentScanResponse.CMSAPI.RecipientTambon = Master.oPostalCode.district;
                    D2HDto.CurrentScanResponse.CMSAPI.RecipientAmphur = Master.oPostalCode.amphur;
                    D2HDto.CurrentScanResponse.CMSAPI.RecipientProvince = Master.oPostalCode.province;
                    D2HDto.CurrentScanResponse.CMSAPI.RecipientPostalCode = Master.oPostalCode.postalCode;
                    D2HDto.CurrentScanResponse.CMSAPI.Updated = true;

                    // The numeric postal-code ID is set only when the lookup returns a value.
                    // Convert.ToInt32 throws on non-numeric text, and the catch logs it.
                    var id = PostalCodeExtension.GetPostalCodeID(Master.oPostalCode.postalCode, Master.oPostalCode.district);
                    if (!string.IsNullOrWhiteSpace(id))
                    {
                        int postalCodeID = Convert.ToInt32(id);
                        D2HDto.CurrentScanResponse.D2HMde.RecipientPostalCodeID = postalCodeID;
                    }

                    txtRecipientTambon.Text = Master.oPostalCode.district;
                    txtRecipientAmphur.Text = Master.oPostalCode.amphur;
                    txtRecipientProvince.Text = Master.oPostalCode.province;
                    lblRecipientPostalCode.Text = Master.oPostalCode.postalCode;

                    // Shows the button that reprints the label with the corrected address.
                    btnNewLabel.Visible = true;
                    btnNewLabel.Enabled = true;

                    ClearMDEValidation();
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Prints a new plate for the current scan. A package must be selected and the product
        /// categories must validate first. The transit fields are then refreshed from the scan's
        /// CMS data, and printing happens only if the scan was corrected (Updated) or carries an
        /// old label.
        /// </summary>
        internal void btnNewLabel_Click(object sender, EventArgs e)
        {
            try
            {
                if (D2HDto.SelectedPackage.packageType == null)
                {
                    var msg = "กรูณาเลือก Package ที่ท่านต้องการ|ก่อนทำการ Scan ของเข้า";
                    var title = "ไม่พบ Package ที่ถูกเลือก";
                    msg.PopupAlert(title);

                    return;
                }

                if (!ValidateProductCategories()) return;

                // With the null-conditional reads below, a null transit result sets all six fields
                // to null. RouteCode takes the DCZone value.
                var transitInfo = D2HExtention.GetTransitInfo(D2HDto.CurrentScanResponse.CMSAPI);

                // Default Value
                D2HDto.CurrentScanResponse.CMSAPI.RouteCode = transitInfo?.DCZone;
                D2HDto.CurrentScanResponse.CMSAPI.DCCode = transitInfo?.DCCode;
                D2HDto.CurrentScanResponse.CMSAPI.DCZone = transitInfo?.DCZone;
                D2HDto.CurrentScanResponse.CMSAPI.LinehualRoute = transitInfo?.LinehualRoute;
                D2HDto.CurrentScanResponse.CMSAPI.BatchType = transitInfo?.BatchType;
                D2HDto.CurrentScanResponse.CMSAPI.ServiceCode = transitInfo?.ServiceCode;

                if (D2HDto.CurrentScanResponse.CMSAPI.Updated ||
                    D2HDto.CurrentScanQR.OldLabel)
                {
                    LicensePlateService.PrintLicensePlates(ConvertLicensePlates(D2HDto.CurrentScanResponse.CMSAPI));

                    // An old label is printed once: the flag is cleared, _isPrintedLabel is set
                    // and the button is hidden.
                    if (D2HDto.CurrentScanQR.OldLabel)
                    {
                        D2HDto.CurrentScanQR.OldLabel = false;
                        _isPrintedLabel = true;

                        btnNewLabel.Visible = false;
                        btnNewLabel.Enabled = false;
                    }

                    ClearAllValidation();
                    // Confirm becomes available only when a D2H number is already present.
                    btnConfirm.Enabled = !string.IsNullOrWhiteSpace(txtD2HNo.Text);
                    btnConfirm.Focus();
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// Builds the single standard plate for one scan. It combines the scan fields, the weight
        /// shown in lblWeightValue, the selected package, master-data lookups, the shipment
        /// priority and the estimated delivery date.
        /// </summary>
        private List<StandardLP> ConvertLicensePlates(ScanQRCodeDetails scan)
        {
            try
            {
                var packageDetail = D2HDto.SelectedPackage;

                double Weight = Convert.ToDouble(lblWeightValue.Text);

                // The dimensional package is chosen from the selected package type and the weight,
                // and it drives the dim package name and size group below. A lookup that finds no
                // match yields an empty string.
                var dimPackageId = PackageExtension.GetDimWeightPackageId(D2HDto.SelectedPackage.packageType, Weight);
                var dimPackageDesc = PackageExtension.GetPackageDescription(dimPackageId);

                var packageType = D2HDto.SelectedPackage.packageType;
                var packageName = Master.oMasterData.vas
                                    .FirstOrDefault(x => x.vasId == packageDetail.packageType)?.vasDescription
                                    ?? string.Empty;

                string dimPackageName = Master.oMasterData.vas
                                    .FirstOrDefault(x => x.vasId == dimPackageId)?.vasDescription
                                    ?? string.Empty;

                var sizeGroup = Master.oMasterData.RateSurcharge
                                    .FirstOrDefault(x => x.packageType == dimPackageId)?.sizeGroup
                                    ?? string.Empty;

                // Priority stays 0 unless the EnableBlackLabel feature is active. Then a
                // non-individual sender number gets 1, and an individual number gets 1 only when
                // the price portal check returns true.
                int shipmentPriority = 0;

                if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.EnableBlackLabel))
                {
                    // clean telephone
                    var cleanTel = scan.SenderMobile.Trim().Replace("-", string.Empty);

                    bool checkIndividual = PhoneNoExtension.CheckIndividual(cleanTel);
                    if (checkIndividual)
                    {
                        shipmentPriority = PricePortalService.CheckSpecialIndividualBlackLabel(cleanTel) ? 1 : 0;
                    }
                    else
                    {
                        // corporate customer
                        shipmentPriority = 1;
                    }
                }

                #region Cuttoffl Time

                // When there is no cutoff history, isNoHistory is true and is passed to
                // GetEstimatedDate along with the service code.
                var dropOffTime = _cutoffTimeService.GetCutoffTimeHistory();
                var isNoHistory = !dropOffTime.HasValue;

                var estimatedDate = PackageExtension.GetEstimatedDate(scan.ServiceCode, isNoHistory);

                #endregion

                // A missing postal-code ID becomes 0, so the lookup receives "0". A null result
                // leaves the three address fields as empty strings.
                var postCodeInfo = PostalCodeExtension.GetPostalCodeInfo(D2HDto.CurrentScanResponse.D2HMde.RecipientPostalCodeID.GetValueOrDefault().ToString());

                // Re-parses the label and rounds to two decimals, so a label of 1.500 gives "Wt:
                // 1.50 kg.".
                string DimWeightPackageDesc = $"Pkg:{dimPackageName}, Wt: {Convert.ToDouble(lblWeightValue.Text):0.00} kg.";

                var standardLPs = new List<StandardLP>
                {
                    new StandardLP
                    {
                        // The QR text is the consignment, "1 1" and the route code separated by
                        // spaces, for example "X 1 1 R", matching PackageNo 1 and QTY 1. The
                        // mobile numbers are masked before printing.
                        ConsignmentNo = scan.ConsignmentNo,
                        QRCode = scan.ConsignmentNo + " " + "1 1" + " " + scan.RouteCode,
                        PackageNo = 1,
                        QTY = 1,
                        PostalCode = scan.RecipientPostalCode,
                        RouteCode = scan.RouteCode,
                        ServiceCode = scan.ServiceCode,
                        LHRoute = scan.LinehualRoute,
                        Weight = Weight,
                        SenderName = scan.SenderName,
                        RecipientName = scan.RecipientName,
                        PackageDesc = packageName,
                        DimWtPackageDesc = DimWeightPackageDesc,
                        SenderMobile = LogExtension.MaskingTelephone(scan.SenderMobile),
                        RecipientMobile = LogExtension.MaskingTelephone(scan.RecipientMobile),
                        RecipientAddress = scan.RecipientAddress1,
                        RecipientTumbon = postCodeInfo?.district ?? string.Empty,
                        RecipientAmphur = postCodeInfo?.amphur ?? string.Empty,
                        RecipientProvince= postCodeInfo?.province ?? string.Empty,
                        ShipmentPriority = shipmentPriority,
                        EstDelDate = estimatedDate,
                        CreatedDate = DateTime.Now,
                        SizeGroup = sizeGroup,
                        ProductCode = GetProductCategoryKey(),
                        ProductItemId = GetProductItemKey().GetValueOrDefault(),
                        DCCode = scan.DCCode,
                        DCZone = scan.DCZone,
                        PresortOption = scan.BatchType,
                        SOPDate = string.Empty,
                        CODAmount = Convert.ToDecimal(scan.CODAmount),
                        PriceSchemeId = string.Empty,
                        SFPrice = false,
                        PrintByUser = Master.oUser.UserID
                    }
                };

                return standardLPs;
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so the caller's log loses the original exception
                // type, the inner exception and the stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a COD account only when the scan failed on COD (fail case 6). The
        /// account, group and percentage fields are cleared before the member dialog opens, so a
        /// blank accountCode afterwards means nothing was chosen.
        /// </summary>
        internal void lblCODAccount_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //FailCase = 6 : COD fail
                if (D2HDto.CurrentScanQR.FailCase == 6)
                {
                    accountCode = string.Empty;
                    CodAccountGroup = string.Empty;
                    Percentage = string.Empty;
                    var searchForm = new frmMember() { Tag = "D2H" };

                    // The member dialog gets the sender mobile two ways: as the static search
                    // keyword from the textbox and as the search button's Tag from the scan data.
                    frmMember.keywordSearch = txtSenderMobile.Text;

                    searchForm.btnSearchMember.Tag = D2HDto.CurrentScanResponse.CMSAPI.SenderMobile;

                    searchForm.ShowDialog();

                    // On a chosen account, the scan data and the COD scan record are updated and
                    // marked Updated. The percentage is shown with a % suffix (for example 3
                    // becomes 3%), and the scan response is processed again.
                    if (!string.IsNullOrWhiteSpace(accountCode))
                    {
                        D2HDto.CurrentScanResponse.CMSAPI.CODAccountID = accountCode;
                        D2HDto.CurrentScanResponse.D2HCODScan.CODAccount = accountCode;
                        D2HDto.CurrentScanResponse.CMSAPI.Updated = true;

                        lblCODAccount.Text = accountCode;
                        lblCODPercent.Text = Percentage + "%";

                        ClearCODValidation();
                        ExcuteScanResponse();
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }
        /// <summary>
        /// Keeps the range valid: the end date can never be set earlier than the start date.
        /// </summary>
        internal void dtHisFrom_ValueChanged(object sender, EventArgs e)
        {
            dtHisTo.MinDate = dtHisFrom.Value;
        }

        /// <summary>
        /// Mirror of the rule above: the start date can never be set later than the end date.
        /// </summary>
        internal void dtHisTo_ValueChanged(object sender, EventArgs e)
        {
            dtHisFrom.MaxDate = dtHisTo.Value;
        }

        /// <summary>
        /// Queries history for the user's branch and date range, filtered by the D2H number, sender
        /// mobile and sender name exactly as typed. The results are either exported to Excel or
        /// bound to the history grid, and an empty result shows a warning in both modes. Exceptions
        /// are rethrown with only their message, for the click handlers to log.
        /// </summary>
        private void HistorySearch(bool isExcel)
        {
            try
            {
                D2HHistoryService d2hHistorySv = new D2HHistoryService();

                // The query takes yyyy-MM-dd dates, while the Excel export below takes yyyyMMdd.
                string dateFrom = dtHisFrom.Value.ToString("yyyy-MM-dd", _enUS);
                string dateTo = dtHisTo.Value.ToString("yyyy-MM-dd", _enUS);

                var model = new D2HHistorySearch()
                {
                    BranchID = Master.oProfile.branchId,
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                    D2HNo = txtSearchHisD2HNo.Text,
                    SenderMobile = txtSearchHisSenderMobile.Text,
                    SenderName = txtSearchHisSenderName.Text
                };

                var items = D2HHistoryService.GetD2HDetailByD2HNo(model);

                if (items.Any())
                {
                    if (isExcel)
                    {
                        if (!D2HPvsService.ExportD2HToExcelReport(items, dtHisFrom.Value.ToString("yyyyMMdd", _enUS), dtHisTo.Value.ToString("yyyyMMdd", _enUS)))
                        {
                            MessageBox.Show("ไม่สามารถพิมพ์ Excel ได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง", "Print Excel Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        dgvHistory.AutoGenerateColumns = false;
                        // Each row's package description is looked up from its PackageID, and the
                        // rows are sorted by D2H number before binding.
                        dgvHistory.DataSource = items.Select(s => new
                        {
                            s.ConsignmentNo,
                            s.D2HNo,
                            s.BranchID,
                            s.SenderName,
                            s.SenderMobile,
                            s.RecipientName,
                            s.RecipientMobile,
                            s.RecipientAddress,
                            s.RecipientPostalcodeId,
                            s.ServiceCode,
                            s.PackageID,
                            PackageDesc = PackageExtension.GetPackageDescription(s.PackageID),
                            s.Weight,
                            s.ReceiptNo,
                            s.ReceiptDate,
                            s.Qty,
                            s.ReceiptType,
                            s.CodAmount,
                            s.CodAccount,
                            s.TRANS,
                            s.RAS,
                            s.FUEL,
                            s.UserID
                        }).OrderBy(x => x.D2HNo).ToList();
                    }
                }
                else
                {
                    var msg = "ไม่พบผลการค้นหาข้อมูล กรุณาค้นหาใหม่อีกครั้ง";
                    var title = "History Search Warning";
                    msg.PopupAlert(title);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Clears the grid first, so a search with no results leaves it empty rather than showing
        /// the previous rows.
        /// </summary>
        internal void btnHistorySearch_Click(object sender, EventArgs e)
        {
            try
            {
                ClearDataHistoryGrid();
                HistorySearch(false);
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }

        /// <summary>
        /// The export does not clear the grid, so the rows already shown stay in place.
        /// </summary>
        internal void btnHistoryExcel_Click(object sender, EventArgs e)
        {
            try
            {
                HistorySearch(true);
            }
            catch (Exception ex)
            {
                var error = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + error);
            }
        }
    }
}
