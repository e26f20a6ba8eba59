/*
 * Runs the drop-off scanning screen. The operator either finds a receipt number through a search
 * dialog or has one created on demand. Each scanned QR code is then verified, checked for an
 * existing shipment, sent to the scan API and shown for review, and the operator confirms it with
 * a package, a weight and a product category. Shared static state in D2HDto carries data from the
 * scan handler to the confirm handler and the grid refreshers: the current head, the scan
 * response, the scan QR and the detail list. _D2HHeadState decides whether a change to txtD2HNo
 * reloads the receipt's saved items. Search and confirm both start TimerD2HConvertToShipmentQueue.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const;
using WinPos.Const.D2H;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Models.Feature;
using WinPos.Services.D2H;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {
        /// <summary>
        /// Called from the scan handler when no receipt number is filled in yet. The caller
        /// afterwards reads txtD2HNo.Text to tell whether a number was created.
        /// </summary>
        internal void CreateNewD2HNo()
        {
            frmD2HYesNo form = new frmD2HYesNo();
            form.lblFirstRow.Text = "ต้องการสร้างใบรับฝากใหม่ทันที";
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The header counts as created only when the API returns a non-blank D2HNo. A null
                // header or a blank number takes the error branch.
                D2HHeader head = D2HHeadService.CreateD2HHeaderAPI();
                if (!String.IsNullOrWhiteSpace(head?.D2HNo))
                {
                    D2HDto.CurrentD2HHead = head;
                    // The state is set to created before txtD2HNo.Text is assigned. That
                    // assignment raises txtD2HNo_TextChanged, which reloads saved items only in
                    // the found state, so a new empty receipt is not loaded from the server.
                    _D2HHeadState = D2HHeadState.State.created;
                    txtD2HNo.Text = head?.D2HNo ?? String.Empty;
                }
                else
                {
                    "ไม่สามารถสร้าง D2HNo. ได้ในขณะนี้|กรุณาลองใหม่อีกครั้ง".PopupAlert("Generate D2H No. Error");
                    // On failure the scanned text is dropped and the controls are re-enabled.
                    // Focus moves to the receipt-number box, so the operator can pick a receipt
                    // before scanning again.
                    txtScanConsignment.Text = String.Empty;
                    EnableAll();
                    txtD2HNo.Focus();
                }
            }
            else
            {
                "กรุณาค้นหาใบนำฝาก D2HNo. ที่ท่านต้องการ|ก่อนทำการ Scan ของเข้า".PopupAlert("ไม่พบ D2H No. ที่ต้องการทำรายการ");
                // Declining the prompt takes the same recovery path as a failed creation, leaving
                // txtD2HNo blank, so the scan handler stops.
                txtScanConsignment.Text = String.Empty;
                EnableAll();
                txtD2HNo.Focus();
            }
        }

        /// <summary>
        /// Updates the per-size counter label found by the name "lblCount" plus sizeId, searching
        /// child controls as well. Nothing happens when no such label exists.
        /// </summary>
        internal void SetCount(string sizeId, int count)
        {
            // A count above 1 replaces the label text. A count of 1 or less is added to the
            // current value, with blank text read as 0. For example, a label showing "3" becomes
            // "4" after SetCount(id, 1), and becomes "5" after SetCount(id, 5).
            var ctrl = Controls.Find("lblCount" + sizeId, true).FirstOrDefault();
            if (!(ctrl is Label label)) return;
            if (count > 1) label.Text = count.ToString();
            else label.Text = (Convert.ToInt32(String.IsNullOrWhiteSpace(label.Text) ? "0" : label.Text) + count).ToString();
        }

        /// <summary>
        /// Rebuilds the per-size counters from the whole detail list. Any exception, including one
        /// from the lookups, is logged, and the remaining labels are left as they were.
        /// </summary>
        internal void ReCountPackageLabel()
        {
            try
            {
                // Groups the saved details by their dimension/weight package ID, so each group
                // maps to one surcharge package type.
                var allPackages = D2HDto.CurrentD2HDetail.ToLookup(v => v.DimWtPackageID);

                // Keyed by packageType. A duplicate packageType in the master data makes
                // ToDictionary throw, which lands in the catch below, so no label is updated.
                var rateSurcharge = Models.Master.oMasterData.RateSurcharge.ToDictionary(x => x.packageType);
                foreach (var entries in allPackages)
                {
                    var entry = allPackages.GetValues(entries.Key);
                    if (!entry.Any()) continue;
                    var packageType = rateSurcharge.GetValue(entries.Key);
                    // Package IDs with no matching surcharge entry have no size label and are
                    // skipped.
                    if (packageType == null) continue;

                    // Counts distinct (ConsignmentNo, PackageNo) pairs rather than rows. Three
                    // rows where two share the same consignment and package give a count of 2.
                    var count = entry.ToLookup(x => new { x.ConsignmentNo, x.PackageNo }).Count();
                    SetCount(packageType.sizeId, count);
                }
                // The total counts every detail row, including rows that repeat a consignment and
                // package pair.
                lblTotalBoxes.Text = $"TOTAL : {D2HDto.CurrentD2HDetail.Count}";
            }
            catch (Exception e)
            {
                // Logs the inner exception's message when there is one, because it usually names
                // the underlying failure rather than a wrapper.
                var msg = e.InnerException == null ? e.Message : e.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        /// <summary>
        /// Double-clicking the weight opens the weight test dialog. After OK, the scale reading is
        /// checked against the largest weightMax in the surcharge table.
        /// </summary>
        protected virtual void lblWeightValue_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var weightForm = new frmWeightTest();
                weightForm.ShowDialog();
                if (weightForm.DialogResult == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(lblWeightValue.Text))
                    {
                        // The limit is recomputed on each use and stored in the shared
                        // LicensePlateConst.max_weight, so other readers see the latest master
                        // data.
                        LicensePlateConst.max_weight = Models.Master.oMasterData.RateSurcharge.Max(x => x.weightMax);
                        // An over-limit reading turns the label red but keeps the previous text.
                        // Only a reading within the limit is copied into the label.
                        if (Convert.ToDouble(Models.Master.oWeightScale.Weigh) > LicensePlateConst.max_weight)
                        {
                            var title = "น้ำหนักไม่ถูกต้อง";
                            title.PopupAlert("แจ้งเตือน");
                            lblWeightValue.ForeColor = Color.Red;
                        }
                        else
                        {
                            lblWeightValue.ForeColor = Color.Black;
                            lblWeightValue.Text = Models.Master.oWeightScale.Weigh.ToString();
                        }
                    }
                    else
                    {
                        // An empty label is reset to "0.000" in red, so the later decimal.Parse in
                        // ExcuteConfirmEvent still gets a number.
                        lblWeightValue.Text = "0.000";
                        lblWeightValue.ForeColor = Color.Red;
                    }
                    // Marks the weight as manually set after any OK result, whether or not the
                    // reading was accepted.
                    Models.Master.oWeightScale.manualWeight = true;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        /// <summary>
        /// Rebuilds D2HDto.SIPComplete from the full detail list and rebinds the completed-scan
        /// grid, newest SIPDate first.
        /// </summary>
        private void ReSIPComplete()
        {
            try
            {
                var source = D2HDetailService.ConvertToSIPCompleteList(D2HDto.CurrentD2HDetail);
                D2HDto.SIPComplete = source;
                var bind = source.OrderByDescending(x => x.SIPDate)
                             .Select(x => new
                             {
                                 x.D2HScanItemID,
                                 x.SIPDate,
                                 x.ConsignmentNo,
                                 x.TRANS,
                                 x.RAS,
                                 x.FUEL,
                                 x.SenderMobile,
                                 x.PackageSize,
                                 x.DimPackageSize,
                                 x.Weight,
                                 x.RecipientName,
                                 x.CODAmount
                             })
                             .ToList();
                // With AutoGenerateColumns off, the grid shows only its designer columns, filled
                // by DataPropertyName from the projected properties.
                dgvSIPComplete.AutoGenerateColumns = false;
                dgvSIPComplete.DataSource = bind;
            }
            catch (Exception e)
            {
                var msg = e.InnerException == null ? e.Message : e.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        /// <summary>
        /// Fills D2HDto.CurrentScanQR from the saved detail and appends it to SIPComplete. Package
        /// IDs are turned into display descriptions, and the grid is then rebound in SIPDate order.
        /// </summary>
        private void ScanComplete(D2HDetail newD2HDetail)
        {
            try
            {
                D2HDto.CurrentScanQR.D2HNo = newD2HDetail.D2HNo;
                D2HDto.CurrentScanQR.D2HScanItemID = newD2HDetail.ID;
                // Success is set here because this runs only after the save API has returned a
                // positive item ID.
                D2HDto.CurrentScanQR.Success = true;
                D2HDto.CurrentScanQR.ServiceCode = newD2HDetail.ServiceCode;
                D2HDto.CurrentScanQR.SenderMobile = newD2HDetail.SenderMobile;
                D2HDto.CurrentScanQR.TRANS = newD2HDetail.TRANS;
                D2HDto.CurrentScanQR.RAS = newD2HDetail.RAS;
                D2HDto.CurrentScanQR.FUEL = newD2HDetail.FUEL;
                D2HDto.CurrentScanQR.PackageSize = newD2HDetail.PackageID.GetPackageDescription();
                D2HDto.CurrentScanQR.DimPackageSize = newD2HDetail.DimWtPackageID.GetPackageDescription();
                D2HDto.CurrentScanQR.RecipientName = newD2HDetail.RecipientName;
                D2HDto.CurrentScanQR.Weight = newD2HDetail.Weight;
                D2HDto.CurrentScanQR.CODAmount = newD2HDetail.CODAmount;
                D2HDto.SIPComplete.Add(D2HDto.CurrentScanQR);
                var bind = D2HDto.SIPComplete.OrderByDescending(x => x.SIPDate)
                            .Select(x => new
                            {
                                x.D2HScanItemID,
                                x.SIPDate,
                                x.ConsignmentNo,
                                x.TRANS,
                                x.RAS,
                                x.FUEL,
                                x.SenderMobile,
                                x.PackageSize,
                                x.DimPackageSize,
                                x.Weight,
                                x.RecipientName,
                                x.CODAmount
                            })
                            .ToList();

                dgvSIPComplete.AutoGenerateColumns = false;
                dgvSIPComplete.DataSource = bind;
            }
            catch (Exception e)
            {
                var msg = e.InnerException == null ? e.Message : e.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        /// <summary>
        /// Resets only the recipient address highlight to the default grey (240, 240, 240).
        /// </summary>
        private void ClearMDEValidation()
        {
            var onDefault = Color.FromArgb(240, 240, 240);
            txtRecipientTambon.BackColor = onDefault;
            txtRecipientAmphur.BackColor = onDefault;
            txtRecipientProvince.BackColor = onDefault;
            lblRecipientPostalCode.BackColor = onDefault;
        }

        /// <summary>
        /// Resets only the COD highlight, leaving the COD text as it is, unlike ClearAllValidation.
        /// </summary>
        private void ClearCODValidation()
        {
            var onDefault = Color.FromArgb(240, 240, 240);
            txtCODAmount.BackColor = onDefault;
            lblCODAccount.BackColor = onDefault;
            lblCODPercent.BackColor = onDefault;
        }

        /// <summary>
        /// Run before every scan. Besides resetting all highlights, it clears the COD fields and
        /// hides and disables the new-label button that FailCase and RePrintIconFruit can show.
        /// </summary>
        private void ClearAllValidation()
        {
            var onDefault = Color.FromArgb(240, 240, 240);
            txtConNo.BackColor = onDefault;

            txtRecipientTambon.BackColor = onDefault;
            txtRecipientAmphur.BackColor = onDefault;
            txtRecipientProvince.BackColor = onDefault;
            lblRecipientPostalCode.BackColor = onDefault;

            txtCODAmount.BackColor = onDefault;
            lblCODAccount.BackColor = onDefault;
            lblCODPercent.BackColor = onDefault;

            txtCODAmount.Text = String.Empty;
            lblCODAccount.Text = String.Empty;
            lblCODPercent.Text = String.Empty;

            btnNewLabel.Visible = false;
            btnNewLabel.Enabled = false;
        }

        /// <summary>
        /// Highlights the fields named by the scan's fail case. Every case then re-enables the form
        /// and returns focus to the scan box.
        /// </summary>
        private void FailCase(D2HScanQR scanData)
        {
            var onRed = Color.FromName("RED");
            switch (scanData.FailCase)
            {
                // This case colors the recipient address fields and the postal code label.
                case D2HFailCase.InvalidSenderAddress:
                    txtRecipientTambon.BackColor = onRed;
                    txtRecipientAmphur.BackColor = onRed;
                    txtRecipientProvince.BackColor = onRed;
                    lblRecipientPostalCode.BackColor = onRed;
                    break;

                case D2HFailCase.InvalidCOD:
                    txtCODAmount.BackColor = onRed;
                    lblCODAccount.BackColor = onRed;
                    lblCODPercent.BackColor = onRed;
                    break;

                // A QR code that was already scanned offers the new-label button. Its visibility
                // is also read by RePrintIconFruit.
                case D2HFailCase.AlreadyScanQR:
                    txtConNo.BackColor = onRed;
                    btnNewLabel.Enabled = true;
                    btnNewLabel.Visible = true;
                    break;

                default:
                    // For an unlisted fail case the scan text is cleared, so the next scan starts
                    // empty. In the listed cases it stays for the operator to see.
                    txtScanConsignment.Text = String.Empty;
                    break;
            }
            EnableAll();
            txtScanConsignment.Focus();
        }

        /// <summary>
        /// Shows the CMS data from the current scan response in any case, then decides between
        /// readying confirmation and showing the failure.
        /// </summary>
        private void ExcuteScanResponse()
        {
            ShowMDEInfo(D2HDto.CurrentScanResponse.CMSAPI);
            if (D2HExtention.D2HCheckVerifyResponse(D2HDto.CurrentScanResponse.CMSAPI))
            {
                EnableAll();
                RePrintIconFruit();
                EnableBtnComplete();
                // Confirm is enabled only when a receipt number exists. Focus moves to it, so
                // Enter confirms the item.
                btnConfirm.Enabled = !String.IsNullOrWhiteSpace(txtD2HNo.Text);
                btnConfirm.Focus();
            }
            else
            {
                // Reads the fail case from D2HDto.CurrentScanQR, which is filled in by the
                // verification helpers.
                FailCase(D2HDto.CurrentScanQR);
                Cursor = Cursors.Arrow;
            }
        }

        // QR Scan Event
        protected virtual void txtScanConsignment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter with non-blank text, because scanners end a QR code with Return.
            // Controls are disabled for the whole round trip, and the finally block always
            // restores the arrow cursor.
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return) && !String.IsNullOrWhiteSpace(txtScanConsignment.Text))
                {
                    e.Handled = true;
                    var qr = txtScanConsignment.Text.Trim();
                    _log.Info($"D2H Scaning >>> D2HNo#{D2HDto.CurrentD2HHead?.D2HNo}; QR#{qr}");
                    Cursor = Cursors.WaitCursor;
                    DisableAll();
                    // Clearing highlights before the check keeps marks from the previous scan off
                    // the result of this one.
                    ClearAllValidation();
                    if (D2HExtention.D2HCheckVerifyScanning(qr))
                    {
                        // Checks the value taken from the QR code by ToArrayToString(0),
                        // upper-cased. When a shipment already exists, the scan stops here and the
                        // form is ready for the next code.
                        bool isCreatedShipment = D2HShipmentService.CheckCreatedShipmentAPI(qr.ToArrayToString(0).ToUpper(), true);
                        if (isCreatedShipment)
                        {                            
                            Cursor = Cursors.Arrow;
                            EnableAll();
                            txtScanConsignment.Focus();
                            return;
                        }
                        if (String.IsNullOrWhiteSpace(txtD2HNo.Text))
                        {
                            // A receipt number is needed before the scan request. When creation
                            // fails or is declined, txtD2HNo stays blank and the handler stops.
                            CreateNewD2HNo();
                            if (String.IsNullOrWhiteSpace(txtD2HNo.Text)) return;
                        }
                        var request = new D2HScanRequest
                        {
                            D2HNo = txtD2HNo.Text,
                            UserId = Models.Master.oUser.UserID,
                            ScanQRValue = qr
                        };
                        // The scan API returns null on failure, and that case goes to FailCase.
                        var response = request.D2HScanQRRequest();

                        if (response != null)
                        {
                            // A COD parcel cannot be taken on this screen. The dialog shows only
                            // its OK button, and OK resets the UI for the next scan without
                            // processing the item.
                            if (response.D2HCODScan != null)
                            {
                                var form = new frmD2HYesNo();
                                form.btnNo.Visible = false;
                                form.lblFirstRow.Text = $"ไม่สามารถรับพัสดุ COD ได้ในเมนูนี้\r\nโปรดสร้างพัสดุผ่านหน้า MDE บนระบบ POS";
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    btnComplete.Enabled = true;
                                    ResetUIForNextScan();
                                    return;
                                }
                            }

                            // Shortens and normalises the names, phones and address before they
                            // are stored as the current response and shown.
                            D2HDto.CurrentScanResponse = CheckCurrentScan(response);
                            var queue = new Queue<D2HScanResponse>();
                            queue.Enqueue(D2HDto.CurrentScanResponse);
                            queue.Dequeue();
                            ExcuteScanResponse();
                        }
                        else
                        {
                            // Every failed path ends in FailCase, which re-enables the form and
                            // focuses the scan box.
                            FailCase(D2HDto.CurrentScanQR);
                        }
                    }
                    else
                    {
                        FailCase(D2HDto.CurrentScanQR);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves the form usable again with an empty scan box.
                _log.Error("frmD2H.txtScanConsignment_KeyPress:" + ex.Message.ToString());
                EnableAll();
                txtScanConsignment.Text = String.Empty;
                txtScanConsignment.Focus();
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        private D2HScanResponse CheckCurrentScan(D2HScanResponse response)
        {
            //จำกัดความยาวชื่อผู้ส่ง ผู้รับ เฉพาะ Scan หน้าเมนูใบรับฝาก เพราะไม่อยากให้ ชื่อขาดไขไม่ตรงหน้างาน
            var senderName = response.CMSAPI.SenderName.Length > 150 ? response.CMSAPI.SenderName.Substring(0, 150).Trim() : response.CMSAPI.SenderName;
            // Values over the limit are cut and trimmed, and shorter values are kept unchanged:
            // 150 characters for names and address lines, 20 for mobiles. A 160-character name
            // keeps its first 150 characters, minus any trailing spaces.
            var senderMobile = response.CMSAPI.SenderMobile.Length > 20 ? response.CMSAPI.SenderMobile.Substring(0, 20).Trim() : response.CMSAPI.SenderMobile;
            var recipientName = response.CMSAPI.RecipientName.Length > 150 ? response.CMSAPI.RecipientName.Substring(0, 150).Trim() : response.CMSAPI.RecipientName;
            var recipientMobile = response.CMSAPI.RecipientMobile.Length > 20 ? response.CMSAPI.RecipientMobile.Substring(0, 20).Trim() : response.CMSAPI.RecipientMobile;

            var addressNo = response.CMSAPI.RecipientAddress1.Length > 150 ? response.CMSAPI.RecipientAddress1.Substring(0, 150).Trim() : response.CMSAPI.RecipientAddress1;
            var addressRoad = response.CMSAPI.RecipientAddress2.Length > 150 ? response.CMSAPI.RecipientAddress2.Substring(0, 150).Trim() : response.CMSAPI.RecipientAddress2;

            response.CMSAPI.SenderName = senderName;
            // Country-code removal is applied after the 20-character cut, to both the CMS record
            // and the D2HMde copy.
            response.CMSAPI.SenderMobile = senderMobile.RemoveCountryCode();
            response.CMSAPI.RecipientName = recipientName;
            response.CMSAPI.RecipientMobile = recipientMobile.RemoveCountryCode();
            response.CMSAPI.RecipientAddress1 = addressNo;
            response.CMSAPI.RecipientAddress2 = addressRoad;

            response.D2HMde.SenderName = senderName;
            response.D2HMde.SenderMobileNo = senderMobile.RemoveCountryCode();
            response.D2HMde.RecipientName = recipientName;
            response.D2HMde.RecipientMobileNo = recipientMobile.RemoveCountryCode();
            // The D2HMde record receives only the first address line. The second line is kept on
            // the CMS record only.
            response.D2HMde.RecipientAddress = addressNo;
            return response;
        }

        // get search head form
        protected virtual void btnSearchD2H_Click(object sender, EventArgs e)
        {
            // Starts a fresh save queue, then loads the chosen receipt. Shipments that are not yet
            // created are sent for conversion.
            try
            {
                D2HDto.SaveScanQueue = new List<D2HShipmentModel>();
                var frm = new frmD2HSearch();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var d2hNo = frm._selectedD2HNo;
                    if (!String.IsNullOrWhiteSpace(d2hNo))
                    {
                        // The state must be found before txtD2HNo.Text changes. The assignment
                        // raises txtD2HNo_TextChanged, which loads the receipt's saved items only
                        // in that state.
                        _D2HHeadState = D2HHeadState.State.found;
                        txtD2HNo.Text = d2hNo;
                        var convert = new List<D2HItem>();
                        var shipments = D2HShipmentService.GetD2HShipmentAPI(d2hNo);
                        foreach (var item in shipments)
                        {
                            // Shipments already created are left out, so only pending items are
                            // sent to the convert-to-shipment API.
                            if (item.CreatedShipment) continue;
                            convert.Add(new D2HItem
                            {
                                ConsignmentNo = item.ConsignmentNo,
                                PackageSeqNo = item.PackageSeqNo
                            });
                        }

                        if (convert.Any())
                        {
                            var request = new D2HConvertShipmentRequest
                            {
                                BranchId = Models.Master.oProfile.branchId,
                                UserId = Models.Master.oUser.UserID,
                                Hostname = Models.Master.oUser.HostName,
                                Remark = Common.FuelCommon._fuelChargeSetting.FuelPrice.ToString(),
                                D2HConvertShipments = convert
                            };
                            var createQueue = D2HShipmentService.D2HConvertToShipmentAPI(request);
                            // A null result adds nothing, so the queue stays as the empty list set
                            // above.
                            if (createQueue != null) D2HDto.SaveScanQueue.AddRange(createQueue);
                        }
                        // The timer starts even when nothing was queued for conversion.
                        TimerD2HConvertToShipmentQueue.Start();
                        txtScanConsignment.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        // clear all d2h info
        protected virtual void btnClearD2HNo_Click(object sender, EventArgs e)
        {
            // Clears the shared D2H data, counters, grids and highlights, then reloads the product
            // categories and disables Complete and Confirm.
            try
            {
                D2HDto.SaveScanQueue = new List<D2HShipmentModel>();
                D2HService.D2HClearAllCommon();
                ClearCountPackage();
                ClearDataAllGrid();
                ClearAllValidation();
                InitialMasterProductCategory();
                btnComplete.Enabled = false;
                btnConfirm.Enabled = false;

                // The state is set to empty before the text is cleared, so the TextChanged handler
                // does not try to load anything.
                _D2HHeadState = D2HHeadState.State.empty;
                txtD2HNo.Text = String.Empty;
                ResetUIForNextScan();
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }

        /// <summary>
        /// Lets Enter in the helper box act as a Confirm click, but only while Confirm is enabled.
        /// </summary>
        private void txtTempConfirm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) && btnConfirm.Enabled)
            {
                btnConfirm.PerformClick();
            }
        }

        protected virtual void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows a wait cursor during saving. Errors rethrown by ExcuteConfirmEvent are
                // logged and shown to the operator here.
                Cursor = Cursors.WaitCursor;
                ExcuteConfirmEvent();
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
                msg.PopupAlert("แจ้งเตือน");
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Saves the reviewed scan when a package is selected, verification passes, the product
        /// category is valid and no reprint is pending. On success it updates the shared detail
        /// list, the grid, the counters and the UI.
        /// </summary>
        private void ExcuteConfirmEvent()
        {
            try
            {
                if (D2HDto.SelectedPackage.packageType == null)
                {
                    "กรูณาเลือก Package ที่ท่านต้องการ|ก่อนทำการ Scan ของเข้า".PopupAlert("ไม่พบ Package ที่ถูกเลือก");
                    return;
                }
                // Takes the CMS data from the last scan response. It is used for the verification
                // check and for building the save request.
                var hasVerify = D2HDto.CurrentScanResponse.CMSAPI;
                // decimal.Parse throws on a label that is not numeric. The catch below rethrows
                // only the message, and btnConfirm_Click logs and shows it.
                var weight = decimal.Parse(lblWeightValue.Text);
                if (D2HExtention.D2HCheckVerifySubmitting(hasVerify, weight))
                {
                    if (!ValidateProductCategories()) return;

                    // Check Icon Fruit
                    if (!_isPrintedLabel && RePrintIconFruit())
                    {
                        var message = "กรุณาพิมพ์สติ๊กเกอร์ใหม่ ก่อนยืนยันข้อมูล";
                        var title = "Message D2H";
                        message.PopupAlert(title);
                        return;
                    }

                    // The chosen product category and item are written onto the scan item before
                    // the save request is built from the response.
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductCode = _productCode;
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductDescription = _productDesc;
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductItemId = this.GetProductItemKey();
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductItemRemark = this.GetProductItemRemark();

                    var request = D2HService.ConvertToD2HSaveScan(hasVerify, weight, txtD2HNo.Text);
                    var d2hItemId = D2HService.D2HSaveScanAPI(request);
                    // A null or non-positive item ID means the save failed.
                    if (d2hItemId.GetValueOrDefault() > 0)
                    {
                        var newD2HDetail = request.ConvertToD2HDetail(d2hItemId.Value);
                        D2HDto.CurrentD2HDetail.Add(newD2HDetail);

                        lblTotalBoxes.Text = $"TOTAL : {D2HDto.CurrentD2HDetail.Count}";
                        ScanComplete(newD2HDetail);
                        // Passing 1 makes SetCount add one to the current label rather than
                        // replace it.
                        SetCount(newD2HDetail.DimWtPackageID.GetSizeID(), 1);
                        btnComplete.Enabled = true;

                        // Clears the printed flag, so the next item is checked for a reprint
                        // again.
                        _isPrintedLabel = false;

                        ResetUIForNextScan();

                        // Restarts the conversion timer only when it is not already running.
                        if (!TimerD2HConvertToShipmentQueue.Enabled) TimerD2HConvertToShipmentQueue.Start();
                    }
                    else
                    {
                        "ไม่สามารถบันทึก Consignment นี้เข้าสู่ระบบได้|รบกวนติดต่อผู้ดูแลระบบเพื่อตรวจสอบ".PopupAlert("Create D2H Error");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when a new label must be printed. When the print-icon feature is off or an
        /// error occurs, it returns false.
        /// </summary>
        private bool RePrintIconFruit()
        {
            try
            {
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.PrintIconFruit))
                {
                    var productCategoryKey = this.GetProductCategoryKey();
                    // A missing product item key becomes 0 before its master item is looked up. A
                    // null master item counts as not printing an icon.
                    var productItemKey = this.GetProductItemKey().GetValueOrDefault();
                    var selectedItem = productItemKey.GetMasterProductItem();

                    if (selectedItem?.IsPrintIcon ?? false)
                    {
                        btnNewLabel.Visible = true;
                        btnNewLabel.Enabled = true;

                        D2HDto.CurrentScanQR.OldLabel = true;
                    }
                    // Returns the button's visibility rather than this check's result alone. A
                    // button already shown by FailCase for a repeated scan also makes this return
                    // true.
                    return btnNewLabel.Visible;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
            return false;
        }

        protected virtual void txtD2HNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Loads the receipt only for a non-blank number that passes verification, while
                // the state is found. Assignments made in the created or empty states fall through
                // without loading.
                if (!String.IsNullOrWhiteSpace(txtD2HNo.Text) && D2HExtention.D2HCheckVerifyD2HNo(txtD2HNo.Text) && _D2HHeadState == D2HHeadState.State.found)
                {
                    Cursor = Cursors.WaitCursor;
                    ResetUIForNextScan();
                    // Replaces the shared detail list with the receipt's saved items from the
                    // server.
                    D2HDto.CurrentD2HDetail = D2HDetailService.GetD2HDetailByD2HNo(txtD2HNo.Text);
                    if (D2HDto.CurrentD2HDetail.Any())
                    {
                        dgvSIPComplete.AutoGenerateColumns = false;
                        dgvSIPComplete.DataSource = D2HDto.CurrentD2HDetail.Select(s => new
                        {
                            s.ID,
                            s.SIPDate,
                            s.ConsignmentNo,
                            PackType = s.DimWtPackageID.GetPackageDescription(),
                            s.Weight,
                            s.TRANS,
                            s.RAS,
                            s.FUEL,
                            s.SenderMobile,
                            s.RecipientName,
                            s.CODAmount
                        }).ToList();
                    }
                    EnableBtnComplete();
                    // The detail list is handed to D2HSetAllMemberCommon before ReSIPComplete
                    // rebuilds the completed list and the grid from the same detail list.
                    D2HService.D2HSetAllMemberCommon(D2HDto.CurrentD2HDetail);
                    ReSIPComplete();
                    // Counters are cleared first, because ReCountPackageLabel increments a label
                    // when a count is 1.
                    ClearCountPackage();
                    ReCountPackageLabel();
                    ClearAllValidation();
                    Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                var msg = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod())} Exception: {msg}");
            }
        }
    }
}
