/*
 * Handles the license-plate form's user events: adding a package through a size-selection popup
 * and pricing it, deleting grid rows, toggling packaging, AM, SD and pickup options, capping
 * declared-value and COD amounts, looking up a COD account, saving, blocking or allowing close,
 * and polling a serial weight scale on a timer. Most handlers end by calling CalculatePrice, and
 * CalculatePriceSD when SD is checked, so the totals follow the grid dgvLicensePlate and the
 * option checkboxes. Handlers share form fields such as _serviceCode, _serviceCodeTag, _isPackage,
 * sizeId and cod_account, and also write the static Master object (isPackaging, codAccountNo,
 * codAccountSelected, oWeightScale, oMember). The package popup takes its inputs through static
 * fields that are set before ShowDialog.
 */
using Microsoft.VisualBasic;
using Spire.Pdf.Graphics.Filters;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeightLibrary;
using WinPos.Common;
using WinPos.Const;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.Shipment;
using WinPos.Services;
using Common = WinPos.Common.Common;
using PackageExtension = WinPos.Extensions.PackageExtension;
using WinPos.Log;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Opens the ECO size popup, then checks that a size was selected and that the weight is
        /// valid. It resolves a dim-weight package id, splits any packaging charge into net and VAT
        /// parts, fetches the freight charge and appends one grid row before recalculating. A
        /// failed check returns early and skips the final two steps; a cancelled dialog runs only
        /// those two steps.
        /// </summary>
        public void ECOClick()
        {
            ClearPackageDetailOther();
            // _isPackage starts false on every add, so the packaging-fee block further down adds a
            // fee only if the flag has become true by the time the popup closes.
            _isPackage = false;
            // Counts ECO rate rows whose sizeId equals the size remembered in Master; when none
            // match, the remembered size is cleared so a size absent from the ECO list is not
            // carried into this add.
            int pkgFeature = _rateSurchargeECO.Where(x => x.sizeId == Master.sizeId).Count();
            if (pkgFeature <= 0)
            {
                Master.sizeId = string.Empty;
            }
            CheckAllowedPackaging();

            // The popup gets the ECO rate list through its constructor and everything else through
            // static fields, so those fields must be assigned before ShowDialog below.
            var frm = new frmLicensePlatePopup(_rateSurchargeECO);
            {
                frm.lbConsignment.Text = "Con : " + txtConsignmentNo.Text;
                frmLicensePlatePopup._packageList = _packageList;
                frmLicensePlatePopup._isSD = chSD.Checked;

                frmLicensePlatePopup._postalCodeCheckBlockSize = txtPostalCode.Text;
                frmLicensePlatePopup._codAmount = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
                // The grid row count is turned into a string and parsed back to an int, giving the
                // number of boxes already listed.
                frmLicensePlatePopup._rowDataBox = ParseUtil.ParseStringToFormatNumberInterger(ParseUtil.ParseObjectToString(dgvLicensePlate.Rows.Count));

                frm.lblWeight.Text = "Weight : " + txtWeightValue.Text;
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    // With no size chosen, the packaging checkbox is restored from Master and no
                    // row is added.
                    if (string.IsNullOrWhiteSpace(sizeId) || string.IsNullOrWhiteSpace(sizeDesc))
                    {
                        chPackaging.Checked = Master.isPackaging;
                        Microsoft.VisualBasic.Interaction.MsgBox("ไม่ได้เลือก Package", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);

                        return;
                    }

                    // TryParse rejects text that is not a number as well as zero, so for example
                    // "abc" or "0" shows a warning and aborts.
                    if (!double.TryParse(txtWeightValue.Text, out double parsedWeight) || parsedWeight == 0)
                    {
                        MessageBox.Show(@"น้ำหนักไม่ถูกต้อง", @"แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }

                    // Upper bound against LicensePlateConst.max_weight; a weight exactly equal to
                    // the maximum is accepted.
                    if ((Convert.ToDouble(txtWeightValue.Text) > LicensePlateConst.max_weight))
                    {
                        MessageBox.Show(@"น้ำหนักสูงสุดไม่เกิน " + LicensePlateConst.max_weight + @" Kg.", @"แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }

                    weight = Convert.ToDouble(txtWeightValue.Text);

                    var freight_option = string.Empty;
                    // The package type comes from the first ECO rate row matching the selection
                    // and, together with the weight, picks the dim-weight package id; an empty id
                    // aborts with a message.
                    var pkg_type = _rateSurchargeECO.FirstOrDefault(x => x.sizeDesc == sizeId).packageType;
                    var weight_get_dimWeight = PackageExtension.GetDimWeightPackageId(pkg_type, weight, _rateSurchargeECO);
                    if (string.IsNullOrWhiteSpace(weight_get_dimWeight))
                    {
                        MessageBox.Show("ข้อมูล Package หรือน้ำหนักไม่ถูกต้อง");
                        return;
                    }

                    // The postal code id is read from the Tag, not the Text, so the Tag must be
                    // set before this point or ToString fails.
                    var postalCode = txtPostalCode.Tag.ToString();
                    var serviceCode = txtServiceCode.Text;
                    // An empty COD box counts as zero.
                    decimal codAmount = string.IsNullOrWhiteSpace(txtCodAmount.Text) ? 0 : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);

                    double packageFee = 0;
                    double nonMemberFee = 0;

                    if ((_isPackage))
                    {
                        // RetrieveSurchargePackaging fills percentVat through ref. Example: charge
                        // 107 at 7% gives nonMemberFee = round(107 / 1.07, 2) = 100.00 and
                        // packageFee = 7.00. At 0% the whole charge goes to nonMemberFee and
                        // packageFee stays 0.
                        var percentVat = 0;
                        var chargeFee = PackageExtension.RetrieveSurchargePackaging(pkg_type, ref percentVat);

                        if (percentVat > 0)
                        {
                            nonMemberFee = (Math.Round(chargeFee / Convert.ToDouble(1 + (0.01 * percentVat)), 2, MidpointRounding.AwayFromZero));
                            packageFee = chargeFee - nonMemberFee;
                        }
                        else
                        {
                            nonMemberFee = chargeFee;
                        }
                    }

                    // The freight request combines the dim-weight package id, destination postal
                    // id, current service code, COD amount, member tier and whether the shipment
                    // type counts as MSP.
                    var request = new FreightChargeRequest()
                    {
                        DimPackageId = weight_get_dimWeight,
                        PostalCodeId = postalCode,
                        ServiceCode = serviceCode,
                        CodAmount = codAmount,
                        TierMember = _tierMember,
                        ShipmentMSP = _shipmentType.IsMspShipment()
                    };

                    var freightResp = PackageExtension.RetrieveSurchargeTransportation(request);

                    // The row takes its description from the package id, and its freight charge,
                    // discount and price scheme id from the freight response; the freight option
                    // is always empty here, and the remaining fixed arguments are 0, the current
                    // time and false.
                    DataGridViewAddRows(sizeId,
                        weight,
                        weight_get_dimWeight.GetPackageDescription(),
                        freightResp.FreightCharge,
                        nonMemberFee,
                        _isPackage,
                        packageFee,
                        freightResp.Discount,
                        freight_option,
                        0,
                        DateTime.Now,
                        false, freightResp.PriceSchemeId
                    );

                    // After a row is added, the per-package extras are cleared and totals
                    // recomputed, SD totals only when SD is checked; focus then moves to Save.
                    ClearPackageDetailOther();
                    CalculatePrice();
                    if (chSD.Checked) CalculatePriceSD();

                    if (dgvLicensePlate.Rows.Count > 0)
                        btnSave.Focus();
                }
                // Runs after both OK and cancel: the checkbox is resynced with Master.isPackaging
                // and the enabled state of the form's controls is re-evaluated.
                chPackaging.Checked = Master.isPackaging;
                RecheckDisabledForm();
            }
        }
        /// <summary>
        /// Mirrors the checkbox into Master.isPackaging and restyles it. While packaging is on,
        /// chPBR and pnlPBR are disabled; the allowed state is then reapplied for the current
        /// shipment type.
        /// </summary>
        private void chPackaging_CheckedChanged(object sender, EventArgs e)
        {
            Master.isPackaging = chPackaging.Checked;

            if (chPackaging.Checked)
            {
                chPackaging.ForeColor = Color.White;
                chPackaging.BackColor = LicensePlateConst.ClickColor;
                lblPackaging.BackColor = LicensePlateConst.ClickColor;
                chPBR.Enabled = false;
                pnlPBR.Enabled = false;
            }
            else
            {
                chPackaging.ForeColor = LicensePlateConst.ClickColor;
                chPackaging.BackColor = Color.White;
                lblPackaging.BackColor = Color.White;
                chPBR.Enabled = true;
                pnlPBR.Enabled = true;
            }
            CheckAllowedPaidByRecipient(_shipmentType);
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click in column 15 on a data row asks for confirmation and removes that row;
            // header clicks have RowIndex -1 and are skipped. Both sides of the non-short-circuit
            // & are evaluated, with the same outcome as &&.
            if ((e.ColumnIndex == 15) & e.RowIndex >= 0)
            {
                var value = MessageBox.Show(@"ยืนยันการลบข้อมูล?", @"Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (value == System.Windows.Forms.DialogResult.OK)
                {
                    dgvLicensePlate.Rows.RemoveAt(e.RowIndex);

                    // After a removal the max service code falls back to the base code, and the No
                    // column is renumbered 1..n; deleting row 2 of three turns 1, 3 into 1, 2.
                    _serviceCodeMax = _serviceCode;
                    for (var i = 0; i <= (dgvLicensePlate.Rows.Count - 1); i++)
                        dgvLicensePlate["No", i].Value = i + 1;
                    lblQty.Text = dgvLicensePlate.Rows.Count.ToString();
                    CalculatePrice();
                    // An empty grid re-enables Add and clears PBR; otherwise Add stays disabled
                    // for as long as PBR is checked.
                    if (dgvLicensePlate.Rows.Count == 0)
                    {
                        btnAdd.Enabled = true;
                        chPBR.Checked = false;
                        RecheckDisabledForm();
                    }
                    else
                    {
                        btnAdd.Enabled = !chPBR.Checked;
                    }
                    if (chSD.Checked) CalculatePriceSD();

                    // Coupon state follows the row count: zero rows resets and disables the coupon
                    // button, exactly one resets and enables it, and two or more leave it
                    // untouched.
                    if (dgvLicensePlate.Rows.Count == 0)
                    {
                        ResetCoupon();
                        EnableCouponButton(false);
                    }
                    if (dgvLicensePlate.Rows.Count == 1)
                    {
                        ResetCoupon();
                        EnableCouponButton(true);
                    }
                }
            }
        }
        /// <summary>
        /// On OK, the reading held in Master.oWeightScale is copied into the weight box and marked
        /// as a manual weight.
        /// </summary>
        private void txtWeightValue_DoubleClick(object sender, EventArgs e)
        {
            var frm = new frmWeightTest();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                txtWeightValue.Text = Master.oWeightScale.Weigh.ToString();
                Master.oWeightScale.manualWeight = true;
            }
        }
        /// <summary>
        /// Totals are only recomputed once the grid has rows.
        /// </summary>
        private void chPUP_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvLicensePlate.Rows.Count > 0)
                CalculatePrice();
        }
        /// <summary>
        /// AM puts the AnteMeridiem constant into both the Text and the Tag of the service code;
        /// unchecking restores the base code and tag kept in _serviceCode and _serviceCodeTag.
        /// </summary>
        private void chAM_CheckedChanged(object sender, EventArgs e)
        {
            if (chAM.Checked)
            {
                txtServiceCode.Text = ConstantCenter.ServiceCode.AnteMeridiem;
                txtServiceCode.Tag = ConstantCenter.ServiceCode.AnteMeridiem;
            }
            else
            {
                txtServiceCode.Text = _serviceCode;
                txtServiceCode.Tag = _serviceCodeTag;
            }
            CalculatePrice();
        }
        /// <summary>
        /// Enter (char 13) moves focus to the COD amount box; any other key goes through
        /// CheckKeyNumInt, which may replace the character. Exceptions are swallowed.
        /// </summary>
        private void txtDeclareValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)
                    txtCodAmount.Focus();
                else
                    e.KeyChar = WinPos.Common.Common.CheckKeyNumInt(e.KeyChar);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Commas are stripped before parsing, and values above 100,000 are capped: "150,000"
        /// parses to 150000, shows a message and sets the text to "100000". That assignment raises
        /// this handler again, and the second pass finds no excess and simply recalculates.
        /// </summary>
        private void txtDeclareValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var amt = ParseUtil.ParseStringToFormatNumberDecimal(ParseUtil.ParseObjectToString(txtDeclareValue.Text.Replace(",", "")));
                if (amt > 100000m)
                {
                    Interaction.MsgBox(string.Format("Declare Value สูงสุดไม่เกิน {0:#,##0} บาท", 100000m), MsgBoxStyle.OkOnly);
                    txtDeclareValue.Text = 100000m.ToString();
                }
                CalculatePrice();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Save runs the lot rule first, then the goods-detail checks, then saves and resets weight
        /// and COD selection. Any exception is logged and its full text shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When the branch blocks shipment lots, more than one row needs a positive COD
                // amount; two rows with an empty COD box warn and stop, while a single row passes.
                if (Master.oMasterData.branchConfig.isBlockShipmentLot && (string.IsNullOrWhiteSpace(txtCodAmount.Text)
                    || ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text) <= 0) && dgvLicensePlate.Rows.Count > 1)
                {
                    MessageBox.Show("คอนล็อตจะสามารถส่งได้เฉพาะพัสดุที่มียอด COD เท่านั้น กรุณาปรับจำนวนพัสดุให้เหลือเพียง 1 กล่อง สำหรับพัสดุที่ไม่มียอด COD"
                        , "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // With the goods-detail feature on, an account code present and a shipment type
                // other than "EASYSHIP", all six fields must pass ValidateText or the save stops
                // without a message from this method. The upper-cased literal means the comparison
                // is against "EASYSHIP".
                if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.GoodsDetail))
                {
                    if (!string.IsNullOrWhiteSpace(txtAccountCode.Text ?? "") && _shipmentType != "EasyShip".ToUpper())
                    {
                        bool e_GoodsProductName = !ComponentUtil.ValidateText(txtGoodsProductName);
                        bool e_GoodsProductPrice = !ComponentUtil.ValidateText(txtGoodsProductPrice);
                        bool e_GoodsType = !ComponentUtil.ValidateText(txtGoodsTypeDetail);
                        bool e_GoodsQty = !ComponentUtil.ValidateText(txtGoodsQTY);
                        bool e_GoodsColor = !ComponentUtil.ValidateText(txtGoodsColor);
                        bool e_CodAmount = !ComponentUtil.ValidateText(txtCodAmount);
                        if (e_GoodsProductName || e_GoodsProductPrice || e_GoodsType || e_GoodsQty || e_GoodsColor || e_CodAmount)
                        {
                            return;
                        }
                    }

                    // The Tag is cast to bool; when it is true the field is stored as an empty
                    // string instead of its text, and a Tag that is not a bool makes the cast
                    // throw.
                    var GoodsProductName = (bool)txtGoodsProductName.Tag ? string.Empty : txtGoodsProductName.Text;
                    Master.oMember.GoodsProductName = GoodsProductName;

                    var GoodsType = cboGoodsType.Text;
                    Master.oMember.GoodsType = GoodsType;

                    var GoodsTypeDetail = (bool)txtGoodsTypeDetail.Tag ? string.Empty : txtGoodsTypeDetail.Text;
                    Master.oMember.GoodsTypeDetail = GoodsTypeDetail;

                    // Quantity is parsed allowing thousands separators into a nullable integer.
                    var GoodsQty = ParseUtil.ParseStringToFormatNumberIntegerHaveCommaAndNullable(txtGoodsQTY.Text);
                    Master.oMember.GoodsQty = GoodsQty;

                    var GoodsUnit = cboGoodsUnit.Text ?? string.Empty;
                    Master.oMember.GoodsUnit = GoodsUnit;

                    var GoodsColor = txtGoodsColor.Text;
                    Master.oMember.GoodsColor = GoodsColor;

                    var GoodsProductPrice = txtGoodsProductPrice.Text;
                    Master.oMember.GoodsProductPrice = GoodsProductPrice;
                }

                // The scale weight and COD selection are reset only when SavePrintLicensePlate
                // returns without throwing.
                SavePrintLicensePlate();

                Master.oWeightScale.Weigh = 0;
                cod_account = "";
                Master.codAccountSelected = false;
            }
            catch (Exception ex)
            {
                _log.Error("btnSave_Click Error : " + ex);
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Closing is refused while checkFirstAddPkg is false or a promotion is in use: the throw
        /// lands in the catch, which shows the message and sets e.Cancel. Otherwise the timer stops
        /// and the scale disconnects.
        /// </summary>
        private void frmLicensePlate_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!checkFirstAddPkg) throw new Exception("ไม่สามารถ ออกจากหน้าต่างนี้ได้ กรุณา กดปุ่ม [Save/Print] แทน");
                if (isUsePromotion) throw new Exception("ไม่สามารถ ออกจากหน้าต่างนี้ได้ กรุณา กดปุ่ม [Save/Print] แทน");
                TimerWeightScale.Stop();
                WeightLib.Disconnect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }

        private void btnFindAccountCode_Click(object sender, EventArgs e)
        {            
            try
            {
                // Before the dialog opens, accountCode, CodAccountGroup and Percentage are
                // cleared; the choice is read back from them afterwards, so a non-empty
                // accountCode means an account was picked.
                if (Master.oProfile.codEnable)
                {
                    var frmMember = new frmMember() { Tag = "AccountCode" };
                    frmMember.keywordSearch = senderPhone;
                    accountCode = string.Empty;
                    CodAccountGroup = string.Empty;
                    Percentage = string.Empty;
                    frmMember.ShowDialog();
                    if ((!string.IsNullOrWhiteSpace(accountCode)))
                    {
                        txtAccountCode.Text = accountCode;
                        txtAccountCode.Tag = CodAccountGroup;
                        txtCODPercentage.Text = Percentage;
                        Master.codAccountNo = accountCode;
                        // codAccountSelected becomes true only when the chosen account differs
                        // from cod_account.
                        if (cod_account != Master.codAccountNo)
                            Master.codAccountSelected = true;
                        if (string.IsNullOrWhiteSpace(txtCodAmount.Text))
                            txtCodAmount.Focus();
                    }
                    else
                    {
                        // With no account chosen and no COD amount, every COD field is cleared; an
                        // existing COD amount keeps the current fields.
                        if (string.IsNullOrWhiteSpace(txtCodAmount.Text))
                        {
                            Master.codAccountNo = string.Empty;
                            txtAccountCode.Text = string.Empty;
                            txtAccountCode.Tag = string.Empty;
                            txtCodAmount.Text = string.Empty;
                            txtCODPercentage.Text = string.Empty;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(txtAccountCode.Text))
                    {
                        // Keeps only the digits of the account code, so "AB-123" gives "123"; both
                        // forms go to GetNewCODAccount.
                        var number = string.Empty;
                        for (var i = 0; i < txtAccountCode.Text.Length; i++)
                        {
                            if (ParseUtil.IsNumber(txtAccountCode.Text[i].ToString()))
                            {
                                number += txtAccountCode.Text[i].ToString();
                            }
                        }
                        var tblDatas = CODExtension.GetNewCODAccount(number,txtAccountCode.Text);
                        if(tblDatas != null && tblDatas.Rows.Count > 0)
                        {
                            // Keeps only rows whose MemberNo equals the full code. If none match,
                            // CopyToDataTable throws, and the catch logs the error and
                            // CalculatePrice is skipped.
                            var rows = from x in tblDatas.AsEnumerable()
                                       where x.Field<string>("MemberNo") == txtAccountCode.Text
                                       select x;
                            DataTable dt = rows.CopyToDataTable<DataRow>();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // isCodP decision: with codpEnable it follows
                                // IsValidBillingAddress of the first row. Without it, a CODType
                                // that is empty or "COD" gives false, and any other type follows
                                // IsValidBillingAddress. The column text is parsed as "True" or
                                // "False".
                                if (Master.oProfile.codpEnable)
                                {
                                    if (Convert.ToBoolean((dt.Rows[0]["IsValidBillingAddress"] ?? "").ToString()))
                                    {
                                        isCodP = true;
                                    }
                                    else
                                    {
                                        isCodP = false;
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrWhiteSpace(ParseUtil.ParseObjectToString(dt.Rows[0]["CODType"].ToString()))
                                        || ("COD".Equals(ParseUtil.ParseObjectToString(dt.Rows[0]["CODType"].ToString()))))
                                    {
                                        isCodP = false;
                                    }
                                    else
                                    {
                                        if (Convert.ToBoolean((dt.Rows[0]["IsValidBillingAddress"] ?? "").ToString()))
                                        {
                                            isCodP = true;
                                        }
                                        else
                                        {
                                            isCodP = false;
                                        }
                                    }
                                }   
                            }
                        }                        
                    }
                    CalculatePrice();
                }
                else
                {
                    Interaction.MsgBox("สาขานี้ยังไม่เปิดใช้งาน COD", MsgBoxStyle.OkOnly);
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnFindAccountCode_Click Error : " + ex.Message);
            }
        }
        /// <summary>
        /// Enter jumps to Save; other keys are filtered like the declared-value box.
        /// </summary>
        private void txtCodAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btnSave.Focus();
            }
            else
                e.KeyChar = WinPos.Common.Common.CheckKeyNumInt(e.KeyChar);
        }
        /// <summary>
        /// COD above 50,000 is capped: 60000 shows a message and sets "50,000", which re-enters
        /// this handler and parses as 50000, so it is not capped again.
        /// </summary>
        private void txtCodAmount_TextChanged(object sender, EventArgs e)
        {
            var cod = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
            if (cod > 50000)
            {
                Interaction.MsgBox("COD สูงสุดไม่เกิน 50,000 บาท", MsgBoxStyle.OkOnly);
                txtCodAmount.Text = "50,000";
            }
            CalculatePrice();
            // COD condition controls are enabled only when the text is non-empty, not exactly "0"
            // and an account code is filled; "0.00" counts as non-zero text here.
            if (!string.IsNullOrWhiteSpace(txtCodAmount.Text))
            {
                if ((txtCodAmount.Text != "0"))
                {
                    EnableCODCondition(!string.IsNullOrWhiteSpace(txtAccountCode.Text));
                    return;
                }
            }

            EnableCODCondition(false);
        }
        private void chSD_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the displayed STANDARD surcharge list, excluding the INTER size group,
            // ordered by sequence, and reapplies it before the service code changes.
            var _surcharge = Master.oMasterData.RateSurcharge.Where(x => ((x.isDisplay.Equals(true) && !x.sizeGroup.Equals("INTER")) && x.groupType.Equals("STANDARD"))).OrderBy(x => x.sequence).ToList();

            CheckRateSurcharge(_surcharge, false);
            if (chSD.Checked)
            {
                var serviceCode = "SD";
                // SD shows "SD" but the Tag takes the postal code's own service code when one
                // exists for the postal id, otherwise "SD"; the same query runs twice, once for
                // Any and once for the value.
                if (Master.oMasterData.PostalCode.Where(x => x.postalCodeId.Equals(txtPostalCode.Tag.ToString())).Select(x => x.serviceCode).Any())
                {
                    serviceCode = Master.oMasterData.PostalCode.Where(x => x.postalCodeId.Equals(txtPostalCode.Tag.ToString())).Select(x => x.serviceCode).FirstOrDefault();
                }
                txtServiceCode.Text = "SD";
                txtServiceCode.Tag = serviceCode;
            }
            else
            {
                txtServiceCode.Text = _serviceCode;
                txtServiceCode.Tag = _serviceCodeTag;
            }
            // SD totals are only recomputed once rows exist.
            CalculatePrice();
            if (dgvLicensePlate.Rows.Count > 0)
                CalculatePriceSD();
        }

        /// <summary>
        /// อ่านค่าน้ำหนัก
        /// </summary>
        private void TimerWeightScale_Tick(object sender, EventArgs e)
        {
            // Each tick rereads the scale config. If the scale is offline, the timer stops for
            // good. The first tick connects, and firstConnected is cleared before the result is
            // checked, so a failed connection is not retried; instead the timer is stopped and
            // disposed and a warning shown.
            try
            {
                using (Config config = new Config())
                {
                    Master.WeightScale weightScale = config.ReadWeightScaleConfig();

                    if (!weightScale.RS232.Online)
                    {
                        TimerWeightScale.Stop();

                        return;
                    }

                    if (firstConnected)
                    {
                        bool connect = WeightLib.Connect(weightScale.RS232.Port, Convert.ToInt32(weightScale.RS232.BaudRate),
                            weightScale.RS232.Parity, weightScale.RS232.StopBits, weightScale.RS232.DataBits, weightScale.RS232.Handshake, weightScale.RS232.RtsEnable);
                        firstConnected = false;

                        if (!connect)
                        {
                            TimerWeightScale.Stop();
                            TimerWeightScale.Dispose();
                            MessageBox.Show("ไม่สามารถเชื่อมต่อเครื่องชั่งน้ำหนักได้ กรุณาติดต่อ IT Helpdesk เพื่อแก้ไขปัญหา", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    WeightScale.WeightRequest weightRequest = new WeightScale.WeightRequest();
                    // Maps the configured model text to the library enum; any other text leaves
                    // the request's default model.
                    switch (weightScale.RS232.Model)
                    {
                        case "METTLER":
                            weightRequest.model = WeightScale.Model.METTLER;
                            break;
                        case "APM":
                            weightRequest.model = WeightScale.Model.APM;
                            break;
                        case "CAS":
                            weightRequest.model = WeightScale.Model.CAS;
                            break;
                    }

                    WeightScale.WeightResponse weightResponse = WeightLib.GetWeight(weightRequest);
                    if (weightResponse != null)
                    {
                        // The reading is shown to three decimals, so 1.5 becomes "1.500".
                        Master.oWeightScale.Weigh = weightResponse.weight;
                        txtWeightValue.Text = Master.oWeightScale.Weigh.ToString("#0.000");
                        if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.EnableEasyShipWeight))
                        {
                            // With the EasyShip weight feature on, the reading is copied into the
                            // EasyShip box when the parcel's stored weight is missing, zero or
                            // negative, or above max_weight_easyship, or while connectWeighting is
                            // set.
                            if (double.Parse(Master.easyShipParcelDetail?.weight ?? "0") > LicensePlateConst.max_weight_easyship
                                || double.Parse(Master.easyShipParcelDetail?.weight ?? "0") <= 0 || connectWeighting)
                            {
                                txtWeightEzShipValue.Text = Master.oWeightScale.Weigh.ToString("#0.000");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the timer restarted, so a failed read does not end
                // polling.
                _log.Error("TimerWeightScale_Tick Error : " + ex.Message);
                TimerWeightScale.Start();
            }
        }

    }
}
