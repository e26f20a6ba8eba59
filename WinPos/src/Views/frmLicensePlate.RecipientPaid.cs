/*
 * Drives the recipient-paid (PBR) option of the license-plate form and the controls that depend on
 * it. CheckAllowedPaidByRecipient sets _allowPaidByRecipient for SHOP or PBR shipment types.
 * RecheckDisabledForm then keeps the checkbox usable only while the plate grid is empty.
 * SetCheckedPaidByRecipient sets _shipmentType to "PBR" or maps it back to "SHOP", clears the
 * other service checkboxes, and locks or unlocks the COD, declared-value, seal and coupon inputs.
 * MSP shipments override this through CheckDisabledShipmentMSP. The coupon dialog adjusts
 * lblGrandTotal by the chosen discount, and handlers format goods quantity, price and placeholder
 * inputs.
 */
using WinPos.Common;
using WinPos.Const;
using WinPos.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Extensions;
using WinPos.Models.Feature;
using WinPos.Services.IMPSystem;
using System.Net.Http;
using Microsoft.VisualBasic;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        //new feature paid by receipient
        private void InitialPaidByRecipient()
        {
            // Resets the checkbox to unchecked with its unselected colors and font before
            // visibility is decided, so the form starts from the same look whether or not the
            // feature is active.
            chPBR.Checked = false;
            chPBR.ForeColor = Color.Black;
            chPBR.BackColor = Color.White;
            chPBR.Font = new Font("Calibri", 12, FontStyle.Regular);
            pnlPBR.BackColor = Color.White;

            // With the feature on, only visibility is set here and Enabled is left to
            // RecheckDisabledForm and CheckAllowedPaidByRecipient. With it off, both controls are
            // hidden and disabled.
            if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.PaidByRecipient))
            {
                chPBR.Visible = true;
                pnlPBR.Visible = true;
            }
            else
            {
                chPBR.Visible = false;
                chPBR.Enabled = false;
                pnlPBR.Visible = false;
                pnlPBR.Enabled = false;
            }
        }
        /// <summary>
        /// An MSP shipment hands off to CheckDisabledShipmentMSP and stops. Otherwise, with the
        /// feature active, the checkbox and panel stay usable only while dgvLicensePlate has no
        /// rows and _allowPaidByRecipient is true. SetCheckedPaidByRecipient then re-syncs the
        /// dependent controls with the current check state.
        /// </summary>
        private void RecheckDisabledForm()
        {
            if (ShipmentExtension.IsMspShipment(_shipmentType))
            {
                CheckDisabledShipmentMSP("MSP");
                return;
            }

            if (!FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.PaidByRecipient))
                return;

            chPBR.Enabled = dgvLicensePlate.Rows.Count <= 0 && _allowPaidByRecipient;
            pnlPBR.Enabled = dgvLicensePlate.Rows.Count <= 0 && _allowPaidByRecipient;
            SetCheckedPaidByRecipient();
        }
        /// <summary>
        /// Every check change runs the full reconfiguration in SetCheckedPaidByRecipient.
        /// </summary>
        private void chPBR_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedPaidByRecipient();
        }
        /// <summary>
        /// Applies the consequences of chPBR's state. Both branches first uncheck AM, PUP, SD and
        /// packaging and set Master.isPackaging to false, so none of those options stays checked
        /// across a toggle.
        /// </summary>
        private void SetCheckedPaidByRecipient()
        {
            chAM.Checked = false;
            chPUP.Checked = false;
            chSD.Checked = false;
            chPackaging.Checked = false;
            Master.isPackaging = chPackaging.Checked;

            if (chPBR.Checked)
            {
                // Checked: the COD, declared-value, account and seal fields are emptied and
                // locked, and txtAccountCode.Tag is cleared as well. The coupon button is disabled
                // after ResetCoupon runs.
                _shipmentType = "PBR";
                chPBR.ForeColor = Color.White;
                chPBR.BackColor = LicensePlateConst.ClickColor;
                chPBR.Font = new Font("Calibri", 12, FontStyle.Bold);
                pnlPBR.BackColor = LicensePlateConst.ClickColor;

                // chAM is only switched off here. The unchecked branch does not switch it back on.
                if (chAM.Enabled)
                    chAM.Enabled = false;

                chPUP.Enabled = false;
                chSD.Enabled = false;
                chPackaging.Enabled = false;

                txtDeclareValue.Text = string.Empty;
                txtCodAmount.Text = string.Empty;
                txtAccountCode.Text = string.Empty;
                txtAccountCode.Tag = string.Empty;
                txtCODPercentage.Text = string.Empty;
                txtSealNo.Text = string.Empty;

                txtDeclareValue.Enabled = false;
                txtCodAmount.Enabled = false;
                txtAccountCode.Enabled = false;
                txtCODPercentage.Enabled = false;
                txtSealNo.Enabled = false;
                btnFindAccountCode.Enabled = false;

                if (chPackaging.Checked)
                {
                    Master.isPackaging = false;
                    chPackaging.Checked = false;
                    chPackaging.ForeColor = LicensePlateConst.ClickColor;
                    chPackaging.BackColor = System.Drawing.Color.White;
                    lblPackaging.BackColor = System.Drawing.Color.White;
                }

                ResetCoupon();

                btnCoupon.Enabled = false;
                EnableCouponButton(false);
            }
            else
            {
                // Unchecked: ResetShipmentType turns a recipient-paid type back into "SHOP" and
                // leaves any other type as it was. The inputs locked in the checked branch are
                // then re-enabled.
                var prevShipmentType = _shipmentType;
                _shipmentType = ResetShipmentType(prevShipmentType);

                chPBR.ForeColor = Color.Black;
                chPBR.BackColor = Color.White;
                chPBR.Font = new Font("Calibri", 12, FontStyle.Regular);
                pnlPBR.BackColor = Color.White;

                // This only re-asserts an already enabled chAM, so a chAM disabled by the checked
                // branch stays disabled.
                if (chAM.Enabled)
                    chAM.Enabled = true;

                chPUP.Enabled = true;
                chSD.Enabled = true;
                chPackaging.Enabled = true;

                txtDeclareValue.Enabled = true;
                txtCodAmount.Enabled = true;
                txtAccountCode.Enabled = true;
                txtCODPercentage.Enabled = true;
                txtSealNo.Enabled = true;
                btnFindAccountCode.Enabled = true;

                btnCoupon.Enabled = true;
            }
        }
        /// <summary>
        /// A type that ShipmentExtension.IsPaidByRecipient accepts becomes "SHOP"; any other type
        /// is returned unchanged.
        /// </summary>
        private string ResetShipmentType(string shipmentType)
        {
            return ShipmentExtension.IsPaidByRecipient(shipmentType) ? "SHOP" : shipmentType;
        }
        /// <summary>
        /// Only "SHOP" and "PBR" shipments (any case: frmMDE books "Shop") may switch to recipient-paid. For other types
        /// _allowPaidByRecipient becomes false and the controls are left as they are.
        /// </summary>
        private void CheckAllowedPaidByRecipient(string shipmentType)
        {
            List<string> canUsePaidByRecipientType = new List<string>
            {
                "SHOP",
                "PBR"
            };

            _allowPaidByRecipient = canUsePaidByRecipientType.Contains(shipmentType, StringComparer.OrdinalIgnoreCase);

            if (!_allowPaidByRecipient)
                return;

            // A non-empty grid locks the option. With an empty grid it is usable unless packaging
            // is checked. Example: type "Shop", zero rows and packaging unchecked give Enabled =
            // true.
            if (dgvLicensePlate.Rows.Count > 0)
            {
                chPBR.Enabled = false;
                pnlPBR.Enabled = false;
            }
            else
            {
                chPBR.Enabled = _allowPaidByRecipient && !chPackaging.Checked;
                pnlPBR.Enabled = _allowPaidByRecipient && !chPackaging.Checked;
            }
        }
        /// <summary>
        /// Locks the option to match paidByRecipientFee, but only while _shipmentType is SHOP or
        /// PBR (case ignored). A fee above zero checks chPBR and anything else unchecks it. Both
        /// controls become disabled, and _allowPaidByRecipient follows the check. Example: fee 0
        /// with _shipmentType "PBR" unchecks chPBR, and SetCheckedPaidByRecipient maps the type
        /// back through ResetShipmentType.
        /// </summary>
        private void CheckDisabledPaidByRecipient(double paidByRecipientFee)
        {
            List<string> isPaidByRecipient = new List<string>
            {
                "SHOP",
                "PBR"
            };

            if (!isPaidByRecipient.Contains(_shipmentType, StringComparer.OrdinalIgnoreCase))
                return;

            chPBR.Checked = paidByRecipientFee > 0;
            chPBR.Enabled = false;
            pnlPBR.Enabled = false;
            _allowPaidByRecipient = chPBR.Checked;
            SetCheckedPaidByRecipient();
        }
        /// <summary>
        /// For an MSP shipment, recipient-paid, AM, PUP, SD and packaging are unchecked and
        /// disabled, and packaging gets its unselected colors. The COD, declared-value, account and
        /// seal inputs are emptied and locked. Any other type returns with no changes. Unlike
        /// SetCheckedPaidByRecipient, this leaves pnlPBR and the coupon button untouched.
        /// </summary>
        private void CheckDisabledShipmentMSP(string shipmentType)
        {
            if (!ShipmentExtension.IsMspShipment(shipmentType))
                return;

            chPBR.Checked = false;
            chPBR.Enabled = false;
            _allowPaidByRecipient = chPBR.Checked;

            chAM.Checked = false;
            chPUP.Checked = false;
            chSD.Checked = false;

            Master.isPackaging = false;
            chPackaging.Checked = false;
            chPackaging.Enabled = false;
            chPackaging.ForeColor = LicensePlateConst.ClickColor;
            chPackaging.BackColor = System.Drawing.Color.White;
            lblPackaging.BackColor = System.Drawing.Color.White;

            if (chAM.Enabled)
                chAM.Enabled = false;

            chPUP.Enabled = false;
            chSD.Enabled = false;

            txtDeclareValue.Text = string.Empty;
            txtCodAmount.Text = string.Empty;
            txtAccountCode.Text = string.Empty;
            txtAccountCode.Tag = string.Empty;
            txtCODPercentage.Text = string.Empty;
            txtSealNo.Text = string.Empty;

            txtDeclareValue.Enabled = false;
            txtCodAmount.Enabled = false;
            txtAccountCode.Enabled = false;
            txtCODPercentage.Enabled = false;
            txtSealNo.Enabled = false;
            btnFindAccountCode.Enabled = false;
        }
        /// <summary>
        /// Packaging is allowed only for non-MSP shipments that are not recipient-paid. The result
        /// is also stored in AllowPackaging for later reads.
        /// </summary>
        private bool CheckAllowedPackaging()
        {
            AllowPackaging = !ShipmentExtension.IsMspShipment(_shipmentType) && !chPBR.Checked;
            return AllowPackaging;
        }

        /// <summary>
        /// Opens the coupon dialog for a single-plate shipment. It returns silently unless
        /// isCouponAPiSucess is true, the grid has exactly one row and ValidateWeight passes. Any
        /// exception is shown in a message box.
        /// </summary>
        private void btnCoupon_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isCouponAPiSucess)
                {
                    return;
                }

                if (!(dgvLicensePlate.RowCount == 1))
                {
                    return;
                }

                if (!ValidateWeight())
                {
                    return;
                }

                // Adds the discount currently shown back onto the grand total, so the new discount
                // replaces the old one instead of stacking. Example: a total of 95.00 with a 5.00
                // discount becomes 100.00, and a new 10.00 discount then leaves 90.00.
                lblGrandTotal.Text = (Common.ParseUtil.ParseStringToFormatNumberDouble(lblGrandTotal.Text) + Common.ParseUtil.ParseStringToFormatNumberDouble(txtDiscount.Text)).ToString("N2");

                frmIMP frm = new frmIMP();

                // The request takes Amount from the Surcharge cell of row 0 and Weight from the
                // weight field. frm._weight below reads the Weight cell of that same row instead.
                frm.requestCouponList = new POSGetCouponListRequest()
                {
                    FromPostalCode = Master.oProfile.postalCode,
                    ToPostalCode = txtPostalCode.Text,
                    Amount = Convert.ToDecimal(dgvLicensePlate["Surcharge", 0].Value),
                    FromProvince = Master.oProfile.senderProvince,
                    ToProvince = recipientProvince,
                    SenderMobile = senderPhone,
                    Weight = Convert.ToDecimal(weight),
                    PackageType = _packageTypeToIMP,
                    BranchId = Master.oProfile.branchId,
                    UserType = IMPService.GetUseTypeIMP(PhoneNoExtension.CheckIndividual(senderPhone)),
                    CreatedDate = _createdDateToIMP
                };

                // The promotion already applied is handed to the dialog together with the shipment
                // details.
                frm.currentPromotionCode = this._promotionCode;
                frm.currentPromotionProfile = this._promotionProfile;
                frm.currentPromotionPurpose = this._promotionPurpose;
                frm.currentPromotionDiscount = this._promotionDiscount;
                frm.currentPromotionName = this._promotionName;
                frm.currentPromotionExpirationLabel = this._promotionExpirationLabel;
                frm.currentPromotionNote = this._promotionNote;
                //edit promotion
                frm._senderMobile = senderPhone;
                frm._consignmentNo = txtConsignmentNo.Text;
                frm._packageType = _packageTypeToIMP;
                frm._fromPostalCode = Master.oProfile.postalCode;
                frm._toPostalCode = txtPostalCode.Text;
                frm._packageType = _packageTypeToIMP;
                frm._weight = Convert.ToDecimal(dgvLicensePlate["Weight", 0].Value);
                frm._createdDate = _createdDateToIMP;

                frm.ShowDialog();

                // A returned promotion code replaces every stored promotion field. The profile
                // decides whether it counts as a coupon or a discount; a non-empty profile
                // matching neither name leaves both flags as they were.
                if (!string.IsNullOrWhiteSpace(frm._promotionCode))
                {
                    this._promotionDiscount = frm._discount;
                    txtDiscount.Text = Strings.FormatNumber(frm._discount, 2);
                    this._promotionCode = frm._promotionCode;
                    this._promotionProfile = frm._promotionProfile;
                    this._promotionPurpose = frm._promotionPurpose;
                    this._promotionName = frm._promotionName;
                    this._promotionExpirationLabel = frm._promotionExpirationLabel;
                    this._promotionNote = frm._promotionNote;

                    if (!string.IsNullOrWhiteSpace(frm._promotionProfile))
                    {
                        if (frm._promotionProfile.Equals("IMP-Coupon", StringComparison.OrdinalIgnoreCase))
                        {
                            isUseCoupon = true;
                            isUseDiscount = false;
                        }
                        else if (frm._promotionProfile.Equals("IMP-Discount", StringComparison.OrdinalIgnoreCase))
                        {
                            isUseDiscount = true;
                            isUseCoupon = false;
                        }
                    }
                    else
                    {
                        isUseCoupon = false;
                        isUseDiscount = false;
                    }


                    // Subtracts the new discount from the total restored before the dialog opened.
                    lblGrandTotal.Text = (Common.ParseUtil.ParseStringToFormatNumberDouble(lblGrandTotal.Text) - (double)this._promotionDiscount.Value).ToString("N2");
                }
                else
                {
                    // Without a code, every promotion field is cleared and all three flags are
                    // reset. frm._discount is still stored and subtracted from the total.
                    this._promotionDiscount = frm._discount;
                    txtDiscount.Text = Strings.FormatNumber(frm._discount, 2);
                    this._promotionCode = string.Empty;
                    this._promotionProfile = string.Empty;
                    this._promotionPurpose = string.Empty;
                    this._promotionName = string.Empty;
                    this._promotionExpirationLabel = string.Empty;
                    this._promotionNote = string.Empty;
                    this.isUsePromotion = false;
                    isUseCoupon = false;
                    isUseDiscount = false;
                    lblGrandTotal.Text = (Common.ParseUtil.ParseStringToFormatNumberDouble(lblGrandTotal.Text) - (double)this._promotionDiscount.Value).ToString("N2");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reformats txtGoodsQTY with thousands separators. The handler detaches itself while it
        /// rewrites Text, so that assignment does not re-enter it, and reattaches at the end.
        /// </summary>
        private void txtCODValue_TextChanged(object sender, EventArgs e)
        {
            txtGoodsQTY.TextChanged -= txtCODValue_TextChanged;

            string input = txtGoodsQTY.Text.Replace(",", "");

            // Commas are stripped before parsing. Text that is not an integer clears the box, and
            // a value above 9999 is cleared after formatting. Example: "1234" shows "1,234", while
            // "12345" parses but is then cleared.
            if (int.TryParse(input, out int number))
            {
                txtGoodsQTY.Text = string.Format("{0:N0}", number);
                // Puts the caret at the end after separators lengthen the text.
                txtGoodsQTY.SelectionStart = txtGoodsQTY.Text.Length;
            }
            else
            {
                txtGoodsQTY.Text = string.Empty;
            }

            if (number > 9999)
            {
                txtGoodsQTY.Text = string.Empty;
            }

            txtGoodsQTY.TextChanged += txtCODValue_TextChanged;
        }

        /// <summary>
        /// Chooses the txtGoodsTypeDetail placeholder for the three goods types matched by
        /// cboGoodsType's text. Any other text sets an empty placeholder.
        /// </summary>
        private void SetCombobox()
        {
            try
            {
                string placeholder = "";

                if (cboGoodsType.Text == "ไซส์") //เสื้อผ้า
                {
                    placeholder = "กรอกขนาด เช่น S M         ";
                }
                if (cboGoodsType.Text == "น้ำหนัก") //กาแฟ
                {
                    placeholder = "กรอกน้ำหนัก เช่น 1 กก       ";
                }
                if (cboGoodsType.Text == "ปริมาตร")  // น้ำ เบียร์
                {
                    placeholder = "กรอกขนาด เช่น กxยxส       ";
                }

                ComponentUtil.SetPlaceholder(txtGoodsTypeDetail, placeholder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cboGoodsType_TextChanged(object sender, EventArgs e)
        {
            SetCombobox();
        }

        /// <summary>
        /// The placeholder is reapplied only when the box is left blank.
        /// </summary>
        private void txtGoodsTypeDetail_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtGoodsTypeDetail.Text))
            {
                SetCombobox();
            }
        }
        /// <summary>
        /// Opens the color chooser modally. The chosen color is copied only when the dialog ends
        /// with OK.
        /// </summary>
        private void txtGoodsColor_Click(object sender, EventArgs e)
        {
            frmChooseColor chooseColor = new frmChooseColor();

            chooseColor.ShowDialog();

            if (chooseColor.DialogResult == DialogResult.OK)
            {
                txtGoodsColor.Text = chooseColor.chooseColor;
            }
        }

        /// <summary>
        /// The goods-detail fields open only when the COD amount is filled in, is not exactly the
        /// text "0", and an account code is present. The check compares text, so "0.00" counts as
        /// non-zero.
        /// </summary>
        private void txtAccountCode_TextChanged(object sender, EventArgs e)
        {
            //เฉพาะ cod
            if (!string.IsNullOrWhiteSpace(txtCodAmount.Text))
            {
                if (txtCodAmount.Text != "0")
                {
                    EnableCODCondition(!string.IsNullOrWhiteSpace(txtAccountCode.Text));
                    return;
                }
            }

            EnableCODCondition(false);
        }
        /// <summary>
        /// Switches all seven goods-detail inputs together.
        /// </summary>
        private void EnableCODCondition(bool isEnable)
        {
            try
            {
                cboGoodsType.Enabled = isEnable;
                txtGoodsQTY.Enabled = isEnable;
                cboGoodsUnit.Enabled = isEnable;
                txtGoodsColor.Enabled = isEnable;
                txtGoodsProductName.Enabled = isEnable;
                txtGoodsProductPrice.Enabled = isEnable;
                txtGoodsTypeDetail.Enabled = isEnable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same pattern as the quantity box, with a ceiling of 99999. Example: "2500" shows
        /// "2,500", while "100000" is cleared.
        /// </summary>
        private void txtGoodsProductPrice_TextChanged(object sender, EventArgs e)
        {
            txtGoodsProductPrice.TextChanged -= txtGoodsProductPrice_TextChanged;

            string input = txtGoodsProductPrice.Text.Replace(",", "");

            if (int.TryParse(input, out int number))
            {
                txtGoodsProductPrice.Text = string.Format("{0:N0}", number);
                txtGoodsProductPrice.SelectionStart = txtGoodsProductPrice.Text.Length;
            }
            else
            {
                txtGoodsProductPrice.Text = string.Empty;
            }

            if (number > 99999)
            {
                txtGoodsProductPrice.Text = string.Empty;
            }

            txtGoodsProductPrice.TextChanged += txtGoodsProductPrice_TextChanged;
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
