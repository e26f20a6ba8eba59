/*
 * Completes the current D2H job and drives the payment-review tab of this form. Completing checks
 * that at least one detail was scanned and that every detail has CreatedShipment set. It then asks
 * for confirmation, disables the controls and checks the D2H number. Next it marks the head
 * completed and prints a received report built from the details mapped to D2HManageItem. Only when
 * both steps succeed are the shared D2H state, grids and head state reset. The payment tab fills a
 * sender grid from a search, and entering a sender row loads that row's package and VAS grids and
 * its total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const.D2H;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services.D2H;
using System.Reflection;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {
        protected virtual void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty detail list stops here with an alert, before any dialog or service
                // call.
                if (!D2HDto.CurrentD2HDetail.Any())
                {
                    var text = "กรุณา scan พัสดุ เพื่อนำฝาก อย่างน้อย 1 ชิ้น";
                    var caption = "ไม่พบ Package ที่นำฝาก";

                    text.PopupAlert(caption, false);
                    return;
                }

                // A single detail without CreatedShipment blocks completion, so a partly
                // registered job is never completed.
                if (D2HDto.CurrentD2HDetail.Any(x => !x.CreatedShipment))
                {
                    // The three message parts are joined with "|" separators before being passed
                    // to PopupAlert.
                    string WarningMsg = "ไม่สามารถลงข้อมูลพัสดุทั้งหมดได้" + "|" +
                        "กรุณากดเสร็จสิ้นการแสกนพัสดุทั้งหมด ใหม่อีกครั้ง" + "|" +
                        "(หากยังไม่ได้กรุณาติดต่อเจ้าหน้าที่)";
                    WarningMsg.PopupAlert("แจ้งเตือน", false);

                    return;
                }

                using (frmD2HYesNo objDialog = new frmD2HYesNo())
                {
                    objDialog.lblFirstRow.Text = "จบงานใบนำฝากนี้ทันที";
                    // Any result other than OK leaves everything untouched; the controls are never
                    // disabled in that case.
                    var resultDlg = objDialog.ShowDialog();
                    if (resultDlg == DialogResult.OK)
                    {
                        DisableAll();

                        // A blank or unverified number skips completion without any message, and
                        // the controls are simply re-enabled below.
                        if (!string.IsNullOrWhiteSpace(txtD2HNo.Text) && D2HExtention.D2HCheckVerifyD2HNo(txtD2HNo.Text))
                        {
                            // If completion succeeds but printing returns false, nothing is
                            // cleared and no alert is shown, so the completed job stays loaded on
                            // screen.
                            if (D2HHeadService.D2HExcuteCompleted(D2HDto.CurrentD2HHead.D2HNo))
                            {
                                if (D2HService.PrintD2HReceivedReport(ConvertToD2HManageItem(D2HDto.CurrentD2HDetail)))
                                {
                                    D2HService.D2HClearAllCommon();

                                    //clear all value
                                    ClearCountPackage();
                                    ClearDataAllGrid();
                                    // Setting the head state to empty together with the blank
                                    // number returns the form to its starting condition for a new
                                    // job.
                                    _D2HHeadState = D2HHeadState.State.empty;
                                    txtD2HNo.Text = string.Empty;

                                    ResetUIForNextScan();
                                }
                            }
                            else
                            {
                                var text = "ไม่สามารถเสร็จสิ้นการสแกนพัสดุทั้งหมดได้";
                                var caption = "Update D2H Error";

                                text.PopupAlert(caption, false);

                            }
                        }

                        // This runs after every branch inside the OK path, whether the job was
                        // completed, refused or skipped.
                        EnableAll();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, with the inner exception's message taken first,
                // and the controls are re-enabled.
                string currentMethod = Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod());
                string message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{currentMethod} Exception: {message}");
                EnableAll();
                message.PopupAlert("แจ้งเตือน");
            }
        }

        private List<D2HManageItem> ConvertToD2HManageItem(List<D2HDetail> currentD2HDetail)
        {
            var lstD2HManageItem = new List<D2HManageItem>();
            try
            {
                // Each detail maps one-to-one to a manage item, with the package description
                // looked up from DimWtPackageID and the postal code converted to int.
                lstD2HManageItem = currentD2HDetail.Select(s => new D2HManageItem
                {
                    ID = s.ID,
                    D2HNo = s.D2HNo,
                    SenderMobileNo = s.SenderMobile,
                    SenderName = s.SenderName,
                    ConsignmentNo = s.ConsignmentNo,
                    DimPackageID = s.DimWtPackageID,
                    DimPackageDesc = PackageExtension.GetPackageDescription(s.DimWtPackageID),
                    RecipientMobileNo = s.RecipientMobile,
                    RecipientName = s.RecipientName,
                    RecipientAddress = s.RecipientAddress,
                    RecipientPostalCodeID = Convert.ToInt32(s.RecipientPostalCodeID),
                    ServiceCode = s.ServiceCode,
                    CMSOrderNo = s.CMSOrderNo
                }).ToList();

                return lstD2HManageItem;
            }
            catch (Exception e)
            {
                // Any mapping failure, such as a postal code that Convert.ToInt32 cannot convert,
                // reaches btnComplete_Click's handler as a plain Exception carrying only the
                // original message.
                throw new Exception(e.Message);
            }
        }



        #region Tab ใบรับฝาก D2H รอตรวจสอบยอดเงิน

        private void PaymentSearch()
        {
            try
            {
                // With the date box unchecked, an empty string is passed instead of a date;
                // otherwise the date is written as yyyy-MM-dd using _enUS.
                var completeDate = chPaymentCreateDate.Checked ? dtPaymentCompleteDate.Value.ToString("yyyy-MM-dd", _enUS) : string.Empty;
                var senderMobile = txtSearchPaymentSenderMobile.Text;
                var senderName = txtSearchPaymentSenderName.Text;

                var lstD2HPayment = D2HPaymentService.SearchD2HPaymentSenderList(completeDate, senderMobile, senderName);

                dgvPaymentSender.AutoGenerateColumns = false;
                // The result list is converted to a DataTable, and with AutoGenerateColumns off
                // only the grid's predefined columns are shown.
                dgvPaymentSender.DataSource = lstD2HPayment.ToDataTable();
            }
            catch (Exception e)
            {
                string currentMethod = Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod());
                string message = e.InnerException == null ? e.Message : e.InnerException.Message;
                // Errors are only logged, with no popup, so a failed search leaves the grid as it
                // was.
                _log.Error($"{currentMethod} Exception: {message}");
            }
        }

        protected virtual void btnPaymentSearch_Click(object sender, EventArgs e)
        {
            // Clearing first means that a search that fails, being only logged, shows an empty
            // grid rather than stale results.
            ClearDataPaymentGrid();
            PaymentSearch();
        }

        protected virtual void dgvPaymentSender_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cells are read by position (0, 1 and 4) with direct casts, so a null or
                // differently typed cell throws and is logged by the handler below.
                var D2HNo = (DateTime)dgvPaymentSender.Rows[e.RowIndex].Cells[0].Value;
                var SenderMobile = (string)dgvPaymentSender.Rows[e.RowIndex].Cells[1].Value;
                var Total = (decimal)dgvPaymentSender.Rows[e.RowIndex].Cells[4].Value;
                // The total is shown before the lookups, so if they fail the label already holds
                // the new row's total while the package grids keep the old rows. For example,
                // 1234.5 shows as 1,234.50 under comma-grouping cultures.
                lblPaymentTotal.Text = Total.ToString("N2");

                var lstPackage = D2HPaymentService.SearchD2HPaymentPackageList(D2HNo, SenderMobile);
                dgvPaymentPackage.AutoGenerateColumns = false;
                dgvPaymentPackage.DataSource = lstPackage;

                // Both lookups use the same two keys taken from the entered row.
                var lstVAS = D2HPaymentService.SearchD2HPaymentVASList(D2HNo, SenderMobile);
                dgvPaymentVAS.AutoGenerateColumns = false;
                dgvPaymentVAS.DataSource = lstVAS;
            }
            catch (Exception E)
            {
                string currentMethod = Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod());
                string message = E.InnerException == null ? E.Message : E.InnerException.Message;
                _log.Error($"{currentMethod} Exception: {message}");
            }
        }
        #endregion
    }
}
