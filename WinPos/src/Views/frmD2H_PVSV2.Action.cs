/*
 * Completes the current D2H deposit and searches payment records for senders. The complete button
 * checks the scanned package details, asks for confirmation, marks the deposit completed through
 * the header service, prints the received report and then clears the shared D2H data and the
 * screen. The payment search builds a filter from the date, mobile and name boxes and binds the
 * matching senders to a grid. Entering a sender row loads that sender's packages and value-added
 * services for the same create date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const.D2H;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services.D2H;

namespace WinPos.Views
{
    public partial class frmD2H_PVS
    {

        /// <summary>
        /// Completion needs at least one scanned package, and every package must already have its
        /// shipment created; either failed check shows a popup and returns before the confirmation
        /// dialog.
        /// </summary>
        protected override void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // ฺBusiness : Complete งานไม่ตัดพัสดุเพิ่ม
                if (!D2HDto.CurrentD2HDetail.Any())
                {
                    string _message = "กรุณา scan พัสดุ เพื่อนำฝาก อย่างน้อย 1 ชิ้น";
                    _message.PopupAlert("ไม่พบ Package ที่นำฝาก");
                    return;
                }

                // ฺBusiness : Complete งาน ต้องกดตัด / ปล่อยพัสดุ ก่อนทุกครั้ง
                if ( D2HDto.CurrentD2HDetail.Any( x => !x.CreatedShipment))
                {
                    string _message = "ไม่สามารถลงข้อมูลพัสดุทั้งหมดได้"
                        + "|กรุณากดเสร็จสิ้นการแสกนพัสดุทั้งหมด ใหม่อีกครั้ง"
                        + "|(หากยังไม่ได้กรุณาติดต่อเจ้าหน้าที่)";
                    _message.PopupAlert("แจ้งเตือน");
                    return;
                } 

                // ถ้า check ได้ ด้านบน
                frmD2HYesNo frm = new frmD2HYesNo();
                frm.lblFirstRow.Text = "จบงานใบนำฝากนี้ทันที";
                
                // Any result other than OK leaves everything unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Controls stay disabled during the service calls. EnableAll runs afterwards
                    // on every path through this block, and also in the catch.
                    DisableAll();

                    // The check uses the number typed in the box, but the completion call uses the
                    // number held in the current header.
                    if (!String.IsNullOrWhiteSpace(txtD2HNo.Text) && txtD2HNo.Text.D2HCheckVerifyD2HNo())
                    {
                        if (D2HHeadService.D2HExcuteCompleted(D2HDto.CurrentD2HHead.D2HNo))
                        {
                            // Print 
                            if (D2HService
                                .PrintD2HReceivedReport(
                                 ConvertToD2HManageItem(D2HDto.CurrentD2HDetail)))
                            {
                                // Finish
                                D2HService.D2HClearAllCommon();

                                ClearCountPackage();
                                ClearDataAllGrid();

                                SetWatermark();
                                cbbPackage.SelectedIndex = 0;
                                cbbDimensionHistory.SelectedIndex = 0;
                                // The header state goes back to empty together with the cleared
                                // number box.
                                _D2HHeadState = D2HHeadState.State.empty;
                                txtD2HNo.Text = string.Empty;

                                ResetUIForNextScan();
                            }   
                        }
                        else
                        {
                            string _message = "ไม่สามารถเสร็จสิ้นการสแกนพัสดุทั้งหมดได้";
                            _message.PopupAlert("Update D2H Error");
                        }
                    }

                    EnableAll();
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred, so a wrapped service error shows its
                // own cause.
                var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodInfo.GetCurrentMethod())
                    + " Exception: " + message); 
                EnableAll();
                message.PopupAlert("แจ้งเตือน");
            } 
        }

        /// <summary>
        /// Maps each detail to a report item one to one. The package description is looked up from
        /// the package ID.
        /// </summary>
        List<D2HManageItem> ConvertToD2HManageItem(List<D2HDetail> currentD2HDetail)
        {
            List<D2HManageItem> result;
            try
            {
                result = currentD2HDetail.Select(s => new D2HManageItem()
                {
                    ID = s.ID,
                    D2HNo = s.D2HNo,

                    SenderMobileNo = s.SenderMobile,
                    SenderName = s.SenderName,

                    ConsignmentNo = s.ConsignmentNo,
                    DimPackageID = s.DimWtPackageID,
                    DimPackageDesc = s.DimWtPackageID.GetPackageDescription(),
                    ChargeableWeight = s.ChargeableWeight,

                    RecipientMobileNo = s.RecipientMobile,
                    RecipientName = s.RecipientName,
                    RecipientAddress = s.RecipientAddress,
                    RecipientPostalCodeID = Convert.ToInt32(s.RecipientPostalCodeID),

                    ServiceCode = s.ServiceCode,
                    CMSOrderNo = s.CMSOrderNo
                }).ToList();

            }
            catch (Exception ex)
            {
                // Only the message is carried over, so the original exception type and stack trace
                // are not kept.
                throw new Exception(ex.Message);
            }

            return result;
        }

        private void PaymentSearch()
        {
            try
            {
                // With the date box unchecked, an empty string is sent. Otherwise the date is
                // formatted with the held en-US culture, so the year does not depend on the
                // machine's calendar.
                string dateString = chPaymentCreateDate.Checked == false ? string.Empty : dtPaymentCompleteDate.Value.ToString("yyyy-MM-dd", _enUS);
                string mobileNo = txtSearchPaymentSenderMobile.Text;
                string name = txtSearchPaymentSenderName.Text;

                var results = D2HPaymentService.SearchD2HPaymentSenderList(dateString, mobileNo, name);
                dgvPaymentSender.AutoGenerateColumns = false;
                // The results are converted to a DataTable before binding. Columns come from the
                // designer because auto generation is off.
                dgvPaymentSender.DataSource = results.ToDataTable();
            }
            catch (Exception ex)
            {
                // Errors are only logged and no popup is shown, so a failed search just leaves the
                // grid empty.
                var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodInfo.GetCurrentMethod())
                    + " Exception: " + message);
            }
        }

        protected override void btnPaymentSearch_Click(object sender, EventArgs e)
        {
            // The grid is cleared first, so results from an earlier search never stay behind after
            // a failed one.
            ClearDataPaymentGrid();
            PaymentSearch();
        }

        protected override void dgvPaymentSender_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cells 0, 1 and 4 must hold a DateTime, a string and a decimal. Any other column
                // order makes the casts throw, and the exception is only logged.
                var createDate = (DateTime)dgvPaymentSender.Rows[e.RowIndex].Cells[0].Value;
                var mobileNo = (string)dgvPaymentSender.Rows[e.RowIndex].Cells[1].Value;
                var totalAmount = (decimal)dgvPaymentSender.Rows[e.RowIndex].Cells[4].Value;

                // N2 gives two decimals with group separators, for example 1234.5 shows as
                // 1,234.50 under a culture that uses commas and points.
                lblPaymentTotal.Text = totalAmount.ToString("N2");
                dgvPaymentPackage.AutoGenerateColumns = false;
                // Packages and VAS rows are looked up by the same create date and mobile number as
                // the selected sender.
                dgvPaymentPackage.DataSource = D2HPaymentService.SearchD2HPaymentPackageList(createDate, mobileNo);

                var vasResults = D2HPaymentService.SearchD2HPaymentVASList(createDate, mobileNo);
                dgvPaymentVAS.AutoGenerateColumns = false;
                dgvPaymentVAS.DataSource = vasResults;
            }
            catch (Exception ex)
            {
                var message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodInfo.GetCurrentMethod())
                    + " Exception: " + message);
            }
        }
    }
}
