/*
 * Runs the PVS flavour of the D2H scan screen: the operator scans a consignment QR, the form
 * verifies it, rejects ones already turned into shipments or carrying COD, creates a D2H number if
 * none is open, sends the scan request, and shows the trimmed response. Confirming then checks the
 * dimensions, weight, product categories and label printing, saves the scan, and adds the saved
 * detail to the completed grid and package counts. State is shared through D2HDto: current head
 * and detail list, current scan QR and response, the SIPComplete list and the save queue.
 * Searching an existing D2H number converts its not-yet-created shipments and queues them for the
 * conversion timer; clearing resets all of it.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using WinPos.Common;
using WinPos.Models;
using WinPos.Extensions;
using WinPos.Services.D2H;

using WinPos.Log;
using WinPos.Const.D2H;
using WinPos.Extensions.D2H;
using System.Collections.Generic;
using WinPos.Const;
using WinPos.Services;
using static QRCoder.PayloadGenerator;

namespace WinPos.Views
{
    public partial class frmD2H_PVS : frmD2H
    {
        #region Cons or Var

        #endregion

        #region Common

        /// <summary>
        /// Manual weight path: the result is only acted on when frmWeightTest returns OK. The limit
        /// is the largest weightMax in the surcharge rates, recomputed on every OK, and it is
        /// compared against the scale reading, not the label text. Any exception is logged and the
        /// label is left as it was.
        /// </summary>
        protected override void lblWeightValue_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                frmWeightTest weightForm = new frmWeightTest();
                weightForm.ShowDialog();

                if (weightForm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(lblWeightValue.Text))
                    {
                        #region ตรวจสอบน้ำหนักสูงสุด
                        LicensePlateConst.max_weight = Master.oMasterData.RateSurcharge.Max(x => x.weightMax);

                        // Example: with a largest weightMax of 30 and a reading of 30.5 the alert
                        // appears and the label turns red but keeps its previous text; a reading
                        // of 12.4 is written to the label in black.
                        if (Convert.ToDouble(Master.oWeightScale.Weigh) > LicensePlateConst.max_weight)
                        {
                            var innerMessage = "น้ำหนักไม่ถูกต้อง";
                            innerMessage.PopupAlert("แจ้งเตือน", showErrorIcon: false);
                            lblWeightValue.ForeColor = Color.Red;
                        }
                        else
                        {
                            lblWeightValue.ForeColor = Color.Black;
                            lblWeightValue.Text = Master.oWeightScale.Weigh.ToString();
                        }
                        #endregion
                    }
                    else
                    {
                        // An empty label is taken as no weight: it shows "0.000" in red instead of
                        // reading the scale.
                        lblWeightValue.Text = "0.000";
                        lblWeightValue.ForeColor = Color.Red;
                    }
                    // Set after every OK, including the over-limit case, so the weight is flagged
                    // as manually entered even when it was rejected.
                    Master.oWeightScale.manualWeight = true;
                }
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message when one exists, since it usually names
                // the real cause; the same pattern is used by every handler below.
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }

        /// <summary>
        /// Rebuilds SIPComplete from the whole CurrentD2HDetail list, replacing whatever was there,
        /// and binds it to the grid newest first by SIPDate. DimWt is the sum of the three sides,
        /// so 30 x 40 x 20 shows as 90.
        /// </summary>
        private void ReSIPComplete()
        {
            try
            {
                var newSip = D2HDetailService.ConvertToSIPCompleteList(D2HDto.CurrentD2HDetail);
                D2HDto.SIPComplete = newSip;

                var currentSip = newSip.OrderByDescending(x => x.SIPDate).Select(x => new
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
                    DimWt = x.Width + x.Length + x.Height,
                    x.ChargeableWeight,
                    x.RecipientName,
                    CODAmount = x.CODAmount
                }).ToList();
                // With auto-generation off, only the columns already defined on the grid are
                // shown, and extra properties of the projection are ignored.
                dgvSIPComplete.AutoGenerateColumns = false;
                dgvSIPComplete.DataSource = currentSip;
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }

        /// <summary>
        /// Called after a successful save: copies the saved detail's identifiers, charges and
        /// weights into CurrentScanQR, marks it successful and appends it to SIPComplete before
        /// rebinding the grid. Width, Length and Height are not set here; they were stored on
        /// CurrentScanQR earlier by ValidateSumOfDimension.
        /// </summary>
        private void ScanComplete(D2HDetail newD2HDetail)
        {
            try
            {
                D2HDto.CurrentScanQR.D2HNo = newD2HDetail.D2HNo;
                D2HDto.CurrentScanQR.D2HScanItemID = newD2HDetail.ID;
                D2HDto.CurrentScanQR.Success = true;
                D2HDto.CurrentScanQR.ServiceCode = newD2HDetail.ServiceCode;
                D2HDto.CurrentScanQR.SenderMobile = newD2HDetail.SenderMobile;
                D2HDto.CurrentScanQR.TRANS = newD2HDetail.TRANS;
                D2HDto.CurrentScanQR.RAS = newD2HDetail.RAS;
                D2HDto.CurrentScanQR.FUEL = newD2HDetail.FUEL;
                // The package type comes from the form's current selection, not from the saved
                // detail, so this must run before ResetUIForNextScan changes the selection.
                D2HDto.CurrentScanQR.PackageSize = GetCurrentPackageType();
                D2HDto.CurrentScanQR.DimPackageSize = newD2HDetail.DimWtPackageID.GetPackageDescription();
                D2HDto.CurrentScanQR.RecipientName = newD2HDetail.RecipientName;
                D2HDto.CurrentScanQR.Weight = newD2HDetail.Weight;
                D2HDto.CurrentScanQR.ChargeableWeight = newD2HDetail.ChargeableWeight;
                D2HDto.CurrentScanQR.CODAmount = newD2HDetail.CODAmount;
                D2HDto.SIPComplete.Add(D2HDto.CurrentScanQR);

                // Same projection and newest-first order as ReSIPComplete, so both paths bind the
                // same columns.
                var currentSip = D2HDto.SIPComplete.OrderByDescending(x => x.SIPDate).Select(x => new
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
                    x.ChargeableWeight,
                    DimWt = x.Width + x.Length + x.Height,
                    x.RecipientName,
                    CODAmount = x.CODAmount
                }).ToList();
                dgvSIPComplete.AutoGenerateColumns = false;
                dgvSIPComplete.DataSource = currentSip;
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }

        /// <summary>
        /// Returns the address fields that FailCase paints red for an MDE failure to the normal
        /// grey.
        /// </summary>
        private void ClearMDEValidation()
        {
            var normalBackColor = Color.FromArgb(240, 240, 240);
            txtRecipientTambon.BackColor = normalBackColor;
            txtRecipientAmphur.BackColor = normalBackColor;
            txtRecipientProvince.BackColor = normalBackColor;
            lblRecipientPostalCode.BackColor = normalBackColor;
        }

        /// <summary>
        /// Returns the COD fields that FailCase paints red for a COD failure to the normal grey.
        /// </summary>
        private void ClearCODValidation()
        {
            var normalBackColor = Color.FromArgb(240, 240, 240);
            txtCODAmount.BackColor = normalBackColor;
            lblCODAccount.BackColor = normalBackColor;
            lblCODPercent.BackColor = normalBackColor;
        }

        /// <summary>
        /// Undoes every highlight FailCase can set and also empties the COD texts and hides the
        /// new-label button, which both FailCase and RePrintIconFruit can show. It runs before each
        /// scan so an earlier failure does not carry over.
        /// </summary>
        private void ClearAllValidation()
        {
            var normalBackColor = Color.FromArgb(240, 240, 240);
            txtConNo.BackColor = normalBackColor;
            txtRecipientTambon.BackColor = normalBackColor;
            txtRecipientAmphur.BackColor = normalBackColor;
            txtRecipientProvince.BackColor = normalBackColor;
            lblRecipientPostalCode.BackColor = normalBackColor;
            txtCODAmount.BackColor = normalBackColor;
            lblCODAccount.BackColor = normalBackColor;
            lblCODPercent.BackColor = normalBackColor;
            txtCODAmount.Text = string.Empty;
            lblCODAccount.Text = string.Empty;
            lblCODPercent.Text = string.Empty;
            btnNewLabel.Visible = false;
            btnNewLabel.Enabled = false;
        }

        /// <summary>
        /// Marks the fields tied to the failure code: MDE highlights the recipient address, COD the
        /// COD fields, and Consignment the consignment number while offering a new label.
        /// WaybillNo, Other and any unknown code only clear the scan box; the other cases leave the
        /// scanned text so the operator can see it.
        /// </summary>
        private void FailCase(D2HScanQR scanData)
        {
            Color coloredBackColor = Color.FromName("RED");
            #region เช็คเงื่อนไขการ SCAN
            switch (scanData.FailCase)
            {
                case (int)D2HScanQR.FailCaseList.MDE:
                    this.txtRecipientTambon.BackColor = coloredBackColor;
                    this.txtRecipientAmphur.BackColor = coloredBackColor;
                    this.txtRecipientProvince.BackColor = coloredBackColor;
                    this.lblRecipientPostalCode.BackColor = coloredBackColor;
                    break;
                case (int)D2HScanQR.FailCaseList.COD:
                    this.txtCODAmount.BackColor = coloredBackColor;
                    this.lblCODAccount.BackColor = coloredBackColor;
                    this.lblCODPercent.BackColor = coloredBackColor;
                    break;
                case (int)D2HScanQR.FailCaseList.Consignment:
                    this.txtConNo.BackColor = coloredBackColor;
                    this.btnNewLabel.Enabled = true;
                    this.btnNewLabel.Visible = true;
                    break;
                case (int)D2HScanQR.FailCaseList.WaybillNo:
                case (int)D2HScanQR.FailCaseList.Other:
                default:
                    txtScanConsignment.Text = string.Empty;
                    break;
            }
            #endregion
            // Always re-enables the form and refocuses the scan box, undoing the DisableAll done
            // when the scan began.
            EnableAll();
            txtScanConsignment.Focus();
        }

        /// <summary>
        /// Shows the MDE data and the sender's dimension history before checking the response, so
        /// the operator sees the parcel details whether or not the check passes.
        /// </summary>
        private void ExcuteScanResponse()
        {
            this.ShowMDEInfo(D2HDto.CurrentScanResponse.CMSAPI);
            BindDimensionHistories(D2HDto.CurrentScanResponse.CMSAPI.SenderMobile);
            if (D2HExtention.D2HCheckVerifyResponse(D2HDto.CurrentScanResponse.CMSAPI))
            {
                this.EnableAll();
                this.RePrintIconFruit();
                this.EnableBtnComplete();
                // Confirm is only offered once a D2H number exists; focusing it lets the next
                // Enter confirm through the normal button path.
                this.btnConfirm.Enabled = !string.IsNullOrWhiteSpace(this.txtD2HNo.Text);
                this.btnConfirm.Focus();
            }
            else
            {
                // On a failed check, the failure is shown from CurrentScanQR rather than from the
                // response itself.
                this.FailCase(D2HDto.CurrentScanQR);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only Enter with non-blank text starts a scan. The steps are: verify the QR text, reject
        /// it when the shipment API says a shipment already exists, create a D2H number if none is
        /// open, send the scan request, block COD parcels, then normalise and show the response.
        /// The finally block resets the cursor on every return path, including the early ones.
        /// </summary>
        protected override void txtScanConsignment_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return) && !string.IsNullOrWhiteSpace(txtScanConsignment.Text))
                {
                    e.Handled = true;
                    var conNo = txtScanConsignment.Text.Trim();
                    _log.Info("D2H Scaning >>> D2HNo#" + D2HDto.CurrentD2HHead?.D2HNo + "; QR#" + conNo);
                    this.Cursor = Cursors.WaitCursor;
                    // Disabling first prevents a second scan from starting while the requests run;
                    // every failure branch goes through FailCase or the catch, which re-enable the
                    // form.
                    this.DisableAll();
                    this.ClearAllValidation();

                    if (D2HExtention.D2HCheckVerifyScanning(conNo))
                    {
                        // A consignment that already has a shipment is not scanned again; the form
                        // is simply made ready for the next scan.
                        var isCreatedBill = D2HShipmentService.CheckCreatedShipmentAPI(conNo.ToArrayToString(0).ToUpper(), isNotify: true);
                        if (isCreatedBill)
                        {
                            this.EnableAll();
                            this.txtScanConsignment.Focus();
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        if (string.IsNullOrWhiteSpace(this.txtD2HNo.Text))
                        {
                            CreateNewD2HNo(); // auto create
                            // If creating the number did not fill the box, the scan stops here,
                            // since the request needs a D2H number.
                            if (string.IsNullOrWhiteSpace(this.txtD2HNo.Text)) return;
                        }
                        var request = new D2HScanRequest
                        {
                            D2HNo = this.txtD2HNo.Text,
                            UserId = Master.oUser.UserID,
                            ScanQRValue = conNo,
                        };

                        var newResponse = D2HExtention.D2HScanQRRequest(request);

                        if (newResponse != null)
                        {
                            // A COD parcel cannot be taken on this screen. Only an OK from the
                            // dialog stops the scan; with the No button hidden, OK is the expected
                            // way out.
                            if (newResponse.D2HCODScan != null)
                            {
                                var frm = new frmD2HYesNo();
                                frm.btnNo.Visible = false;
                                frm.lblFirstRow.Text = $"ไม่สามารถรับพัสดุ COD ได้ในเมนูนี้\r\nโปรดสร้างพัสดุผ่านหน้า MDE บนระบบ POS";
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    this.btnComplete.Enabled = true;
                                    this.ResetUIForNextScan();
                                    return;
                                }
                            }

                            // The response is normalised before it becomes the shared current
                            // response, so everything downstream sees the truncated fields.
                            D2HDto.CurrentScanResponse = CheckCurrentScan(newResponse);
                            var queueMDECheck = new Queue<D2HScanResponse>();
                            queueMDECheck.Enqueue(D2HDto.CurrentScanResponse);
                            queueMDECheck.Dequeue();
                            ExcuteScanResponse();
                        }
                        else
                        {
                            this.FailCase(D2HDto.CurrentScanQR);
                        }
                    }
                    else
                    {
                        this.FailCase(D2HDto.CurrentScanQR);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception re-enables the form and empties the scan box so a fresh scan can
                // start.
                _log.Error("frmD2H.txtScanConsignment_KeyPress:" + ex.Message.ToString());
                EnableAll();
                txtScanConsignment.Text = string.Empty;
                txtScanConsignment.Focus();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cuts the sender and recipient fields to their stored lengths: names and addresses to 150
        /// characters, mobiles to 20. Trailing spaces are trimmed only when a value is cut, so a
        /// 160-character name becomes its first 150 characters, trimmed. The same values are
        /// written to both the CMSAPI and D2HMde parts of the response. A null field throws on
        /// Length, and that exception reaches the catch in txtScanConsignment_KeyPress.
        /// </summary>
        private D2HScanResponse CheckCurrentScan(D2HScanResponse response)
        {
            var senderName = response.CMSAPI.SenderName.Length > 150 ? response.CMSAPI.SenderName.Substring(0, 150).Trim() : response.CMSAPI.SenderName;
            var senderMobile = response.CMSAPI.SenderMobile.Length > 20 ? response.CMSAPI.SenderMobile.Substring(0, 20).Trim() : response.CMSAPI.SenderMobile;

            var recipientName = response.CMSAPI.RecipientName.Length > 150 ? response.CMSAPI.RecipientName.Substring(0, 150).Trim() : response.CMSAPI.RecipientName;
            var recipientMobile = response.CMSAPI.RecipientMobile.Length > 20 ? response.CMSAPI.RecipientMobile.Substring(0, 20).Trim() : response.CMSAPI.RecipientMobile;
            var recipientAddress1 = response.CMSAPI.RecipientAddress1.Length > 150 ? response.CMSAPI.RecipientAddress1.Substring(0, 150).Trim() : response.CMSAPI.RecipientAddress1;
            var recipientAddress2 = response.CMSAPI.RecipientAddress2.Length > 150 ? response.CMSAPI.RecipientAddress2.Substring(0, 150).Trim() : response.CMSAPI.RecipientAddress2;

            response.CMSAPI.SenderName = senderName;
            // The country code is removed after truncation, so the 20-character limit applies to
            // the number as received.
            response.CMSAPI.SenderMobile = senderMobile.RemoveCountryCode();

            response.CMSAPI.RecipientName = recipientName;
            response.CMSAPI.RecipientMobile = recipientMobile.RemoveCountryCode();
            response.CMSAPI.RecipientAddress1 = recipientAddress1;
            response.CMSAPI.RecipientAddress2 = recipientAddress2;

            response.D2HMde.SenderName = senderName;
            response.D2HMde.SenderMobileNo = senderMobile.RemoveCountryCode();
            response.D2HMde.RecipientName = recipientName;
            response.D2HMde.RecipientMobileNo = recipientMobile.RemoveCountryCode();
            // The MDE record has a single address field and gets only the first address line.
            response.D2HMde.RecipientAddress = recipientAddress1;

            return response;
        }

        #endregion

        #region Event Button

        /// <summary>
        /// Opens the search dialog and loads the chosen D2H number. Its not-yet-created shipments
        /// are sent for conversion and the results are queued in SaveScanQueue for the timer. The
        /// queue is emptied first so items from a previous number are never converted under the new
        /// one.
        /// </summary>
        protected override void btnSearchD2H_Click(object sender, EventArgs e)
        {
            try
            {
                D2HDto.SaveScanQueue = new List<D2HShipmentModel>();
                var frm = new frmD2HSearch();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string hasSearchD2HNo = frm._selectedD2HNo;
                    if (!string.IsNullOrWhiteSpace(hasSearchD2HNo))
                    {
                        // The state must be set to found before the text changes, because
                        // txtD2HNo_TextChanged only loads details in that state. Setting the text
                        // to the value already shown raises no TextChanged, so nothing is reloaded
                        // in that case.
                        this._D2HHeadState = D2HHeadState.State.found;
                        this.txtD2HNo.Text = hasSearchD2HNo;
                        var convertShipmentList = new List<D2HItem>();
                        var d2hShipment = D2HShipmentService.GetD2HShipmentAPI(hasSearchD2HNo);
                        foreach (var item in d2hShipment)
                        {
                            // Shipments already created are skipped, so only pending items are
                            // sent for conversion.
                            if (item.CreatedShipment)
                                continue;

                            convertShipmentList.Add(new D2HItem()
                            {
                                ConsignmentNo = item.ConsignmentNo,
                                PackageSeqNo = item.PackageSeqNo
                            });
                        }

                        if (convertShipmentList.Any())
                        {
                            var convertModel = new D2HConvertShipmentRequest()
                            {
                                BranchId = Master.oProfile.branchId,
                                UserId = Master.oUser.UserID,
                                Hostname = Master.oUser.HostName,
                                Remark = FuelCommon._fuelChargeSetting.FuelPrice.ToString(),
                                D2HConvertShipments = convertShipmentList
                            };
                            var scanQueue = D2HShipmentService.D2HConvertToShipmentAPI(convertModel);
                            // A null result from the service adds nothing, but the timer below is
                            // still started.
                            if (scanQueue != null) D2HDto.SaveScanQueue.AddRange(scanQueue);
                        }

                        this.TimerD2HConvertToShipmentQueue.Start();
                        this.txtScanConsignment.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }

        /// <summary>
        /// Resets the form to an empty session: the queue, shared data, counts, grids, highlights,
        /// categories and watermarks. The state is set to empty before the text is cleared, so the
        /// resulting TextChanged does not try to load a number.
        /// </summary>
        protected override void btnClearD2HNo_Click(object sender, EventArgs e)
        {
            try
            {
                //clear any queue
                D2HDto.SaveScanQueue = new List<D2HShipmentModel>();
                D2HService.D2HClearAllCommon();
                ClearCountPackage();
                ClearDataAllGrid();
                ClearAllValidation();
                this.InitialMasterProductCategory();
                this.SetWatermark();
                this.cbbPackage.SelectedIndex = 0;
                this.cbbDimensionHistory.SelectedIndex = 0;
                this.btnComplete.Enabled = false;
                this.btnConfirm.Enabled = false;
                _D2HHeadState = D2HHeadState.State.empty;
                this.txtD2HNo.Text = string.Empty;
                this.ResetUIForNextScan();
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }

        /// <summary>
        /// Lets Enter in the helper box act as the confirm button, but only while confirm is
        /// enabled.
        /// </summary>
        private void txtTempConfirm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) && btnConfirm.Enabled)
            {
                btnConfirm.PerformClick();
            }
        }

        /// <summary>
        /// Entry point for confirming a scan. Exceptions from ExcuteConfirmEvent, including its
        /// rethrow, are logged and shown to the operator here, and the cursor is always reset.
        /// </summary>
        protected override void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.ExcuteConfirmEvent();
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
                exception_message.PopupAlert("แจ้งเตือน", showErrorIcon: false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Confirm steps, in order: check the dimensions, parse the weight label, verify the scan
        /// can be submitted at that weight, check product categories and label printing, attach
        /// product data, then save. Only a positive detail ID updates the totals, grid, counts and
        /// timer. Each failed check returns early and leaves the current scan on screen for
        /// correction.
        /// </summary>
        private void ExcuteConfirmEvent()
        {
            try
            {
                if (!ValidateSumOfDimension()) return;

                var scanData = D2HDto.CurrentScanResponse.CMSAPI;
                // decimal.Parse throws on label text that is not a number; the exception is shown
                // by btnConfirm_Click.
                var getWeight = decimal.Parse(lblWeightValue.Text);
                
                if (D2HExtention.D2HCheckVerifySubmitting(scanData, getWeight))
                {
                    //validate
                    if (!ValidateProductCategories()) return;

                    // If no label has been printed yet and the product needs a new icon label,
                    // confirmation stops until one is printed.
                    if (!_isPrintedLabel)
                        if (RePrintIconFruit())
                        {
                            var msg = $"กรุณาพิมพ์สติ๊กเกอร์ใหม่ ก่อนยืนยันข้อมูล";
                            var sipHeader = "Message D2H";
                            msg.PopupAlert(sipHeader, showErrorIcon: false);
                            return;
                        }

                    // Product fields are copied onto the scan item before conversion so the saved
                    // model carries the selected product.
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductCode = _productCode;
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductDescription = _productDesc;
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductItemId = GetProductItemKey();
                    D2HDto.CurrentScanResponse.D2HScanItem.ProductItemRemark = GetProductItemRemark();

                    var saveModeling = D2HPvsService.ConvertToD2HSaveScan(scanData, getWeight, this.txtD2HNo.Text);

                    if (saveModeling == null) return;
                    // A null ID from the API becomes 0 and is treated as a failed save.
                    var currentD2HDetailId = D2HService.D2HSaveScanAPI(saveModeling).GetValueOrDefault();

                    if (currentD2HDetailId > 0)
                    {
                        var newD2HDetail = D2HExtention.ConvertToD2HDetail(saveModeling, currentD2HDetailId);
                        //update increment value
                        D2HDto.CurrentD2HDetail.Add(newD2HDetail);
                        // Example: after the third box is saved the label reads "TOTAL : 3".
                        this.lblTotalBoxes.Text = $"TOTAL : {D2HDto.CurrentD2HDetail.Count}";

                        //scan complete
                        this.ScanComplete(newD2HDetail);
                        // Adds one to the count for the saved package's size group.
                        SetCount(newD2HDetail.DimWtPackageID.GetSizeID(), 1);
                        this.btnComplete.Enabled = true;
                        // Cleared so the next parcel goes through the label check on its own.
                        _isPrintedLabel = false;
                        this.ResetUIForNextScan();

                        // The conversion timer is started only if it is not already running.
                        if (!TimerD2HConvertToShipmentQueue.Enabled)
                            TimerD2HConvertToShipmentQueue.Start();
                    }
                    else
                    {
                        var nullResult = "ไม่สามารถบันทึก Consignment นี้เข้าสู่ระบบได้|รบกวนติดต่อผู้ดูแลระบบเพื่อตรวจสอบ";
                        var nullHeader = "Create D2H Error";
                        nullResult.PopupAlert(nullHeader, showErrorIcon: false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is passed on, so the handler in btnConfirm_Click finds no inner
                // exception and shows this message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// When the PrintIconFruit feature is on, looks up the master product item for the selected
        /// product key (0 when none is selected). If that item prints an icon, the new-label button
        /// is shown and the scan is marked as having an old label. It returns the button's
        /// visibility, which may already be true from an earlier consignment failure. When the
        /// feature is off or an error occurs it returns false.
        /// </summary>
        private bool RePrintIconFruit()
        {
            try
            {
                if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.PrintIconFruit))
                {
                    string categoryKey = GetProductCategoryKey();
                    int productKeyid = GetProductItemKey().GetValueOrDefault();

                    var masterItem = productKeyid.GetMasterProductItem();

                    if (masterItem?.IsPrintIcon ?? false)
                    {
                        btnNewLabel.Visible = true;
                        btnNewLabel.Enabled = true;
                        D2HDto.CurrentScanQR.OldLabel = true;
                    }
                    return btnNewLabel.Visible;
                }
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
            return false;
        }

        /// <summary>
        /// Requires all three dimension boxes to be non-blank and not showing their placeholder
        /// words. When they pass, the sides, the weight, the package type and a cleared chargeable
        /// weight are stored on CurrentScanQR for ScanComplete to use later.
        /// </summary>
        private bool ValidateSumOfDimension()
        {
            if (!string.IsNullOrWhiteSpace(txtWidth.Text) && txtWidth.Text != "กว้าง" &&
                !string.IsNullOrWhiteSpace(txtLength.Text) && txtLength.Text != "ยาว" &&
                !string.IsNullOrWhiteSpace(txtHeight.Text) && txtHeight.Text != "สูง")
            {
                // Convert.ToInt32 throws on text that is not a number. The exception reaches
                // btnConfirm_Click through the rethrow in ExcuteConfirmEvent, which logs and shows
                // it.
                var w = string.IsNullOrWhiteSpace(txtWidth.Text) ? 0 : txtWidth.Text == "กว้าง" ? 0 : Convert.ToInt32(txtWidth.Text.Trim());
                var l = string.IsNullOrWhiteSpace(txtLength.Text) ? 0 : txtLength.Text == "ยาว" ? 0 : Convert.ToInt32(txtLength.Text.Trim());
                var h = string.IsNullOrWhiteSpace(txtHeight.Text) ? 0 : txtHeight.Text == "สูง" ? 0 : Convert.ToInt32(txtHeight.Text.Trim());

                //validate if sum of dimension (width + length + height) exceeds 205 cm, arise warning dialog
                if (w + l + h > ConstantCenter.LicensePlateDetailConst.LimitDimensionCM)
                {
                    var msg = $"กรุณาระบุ ผลรวมของขนาดพัสดุ|(กว้าง + ยาว + สูง) = 0-205 ซม.";
                    msg.PopupAlert("ผลรวมของขนาดพัสดุไม่ถูกต้อง", showErrorIcon: false);
                    return false;
                }

                D2HDto.CurrentScanQR.Width = w;
                D2HDto.CurrentScanQR.Length = l;
                D2HDto.CurrentScanQR.Height = h;
                // The weight is read again from the label as a double here, separately from the
                // decimal parse in ExcuteConfirmEvent.
                D2HDto.CurrentScanQR.Weight = Convert.ToDouble(lblWeightValue.Text);
                // Chargeable weight is cleared so an earlier scan's value is not carried into this
                // one.
                D2HDto.CurrentScanQR.ChargeableWeight = null;
                D2HDto.CurrentScanQR.PackageSize = GetCurrentPackageType();
                return true;
            }
            else
            {
                var msg = $"กรุณาระบุ 'กว้าง x ยาว x สูง'|ก่อนทำการ Scan ของเข้า";
                msg.PopupAlert("ข้อมูล กว้าง x ยาว x สูง ไม่ถูกต้อง", showErrorIcon: false);
                return false;
            }
        }

        #endregion

        #region Event Changed
        /// <summary>
        /// Loads an existing D2H session only when the number is non-blank, passes verification and
        /// the state is found, which btnSearchD2H_Click sets. It fetches the details, loads them
        /// into shared data, rebuilds SIPComplete through ReSIPComplete (which rebinds the grid),
        /// and recounts packages. The cursor is reset only at the end of the success path.
        /// </summary>
        protected override void txtD2HNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(txtD2HNo.Text) && D2HExtention.D2HCheckVerifyD2HNo(txtD2HNo.Text) &&
                    _D2HHeadState == D2HHeadState.State.found)
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.ResetUIForNextScan();

                    D2HDto.CurrentD2HDetail = D2HDetailService.GetD2HDetailByD2HNo(txtD2HNo.Text);

                    // Binds the details directly when any exist; an empty list leaves the grid as
                    // it was until ReSIPComplete rebinds it.
                    if (D2HDto.CurrentD2HDetail.Any())
                    {
                        var currentSip = D2HDto.CurrentD2HDetail.Select(s => new
                        {
                            s.ID,
                            s.SIPDate,
                            s.ConsignmentNo,
                            DimPackageSize = s.DimWtPackageID.GetPackageDescription(),
                            s.Weight,
                            s.TRANS,
                            s.RAS,
                            s.FUEL,
                            s.SenderMobile,
                            s.RecipientName,
                            s.CODAmount,
                        }).ToList();
                        dgvSIPComplete.AutoGenerateColumns = false;
                        dgvSIPComplete.DataSource = currentSip;
                    }
                    this.EnableBtnComplete();
                    //load data to common
                    D2HService.D2HSetAllMemberCommon(D2HDto.CurrentD2HDetail);
                    //reload Old
                    this.ReSIPComplete();
                    // Counts are cleared before being recounted from the loaded details, so they
                    // are not added on top of earlier values.
                    this.ClearCountPackage();
                    this.ReCountPackageLabel();
                    this.ClearAllValidation();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                var exception_message = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + $" Exception: {exception_message}");
            }
        }
        #endregion
    }
}
