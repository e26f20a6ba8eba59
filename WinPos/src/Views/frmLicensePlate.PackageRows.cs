/*
 * Builds the package rows of the license-plate form: it draws one clickable size tile per rate
 * entry, and turns the chosen size and weight into a priced grid row. ShowDynamic lays out the
 * size tiles plus optional Other and ECO tiles, and may pick a size on its own for an EasyShip
 * parcel. AddPackagingToDataGridView prices a standard pick, while OtherClick opens a popup for
 * Other sizes and prices that pick. Both pricing paths work out a dimensional-weight package id, a
 * packaging surcharge split into net and tax, and a freight charge. Each then appends a row
 * through DataGridViewAddRows and recalculates the totals.
 */
using log4net;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Models.FirstMile;
using WinPos.Models.Shipment;
using WinPos.Services;
using WinPos.Services.IMPSystem;

namespace WinPos.Views
{
    public partial class frmLicensePlate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prices the package currently in Master.sizeId and appends it as a grid row. Any
        /// exception along the way, such as an unparsable weight, is caught and shown as a warning
        /// instead of escaping.
        /// </summary>
        public void AddPackagingToDataGridView()
        {
            try
            {
                // One timestamp is taken up front so the row's CreatedDate matches the moment
                // pricing started.
                var GetCurrentTime = DateTime.Now;

                var CurrentSubPackage = String.Empty;
                var CurrentDimensionSize = 0;

                var sizeInformation = Master.sizeId.GetBoxSize();
                // A box size without size, description or a non-zero max weight is treated as
                // "nothing selected", and the method stops before touching the grid.
                if (String.IsNullOrWhiteSpace(sizeInformation?.size) || String.IsNullOrWhiteSpace(sizeInformation?.sizeDesc) || sizeInformation?.maxWeight == 0)
                {
                    Interaction.MsgBox("ไม่ได้เลือก Package",MsgBoxStyle.OkOnly);
                    return;
                }

                var getCurrentSize = default(double);

                // With the EasyShip weight feature on and an EasyShip parcel loaded, the weight
                // comes from the EasyShip text box; otherwise it comes from the normal one. An
                // empty box counts as 0.
                if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.EnableEasyShipWeight))
                {
                    if (Master.easyShipParcelDetail == null)
                    {
                        getCurrentSize = System.Convert.ToDouble(String.IsNullOrWhiteSpace(txtWeightValue.Text) ? "0" : txtWeightValue.Text);
                    }
                    else
                    {
                        getCurrentSize = System.Convert.ToDouble(String.IsNullOrWhiteSpace(txtWeightEzShipValue.Text) ? "0" : txtWeightEzShipValue.Text);
                    }
                }
                else
                {
                    getCurrentSize = System.Convert.ToDouble(String.IsNullOrWhiteSpace(txtWeightValue.Text) ? "0" : txtWeightValue.Text);
                }

                var getDimensionsWeight = String.Empty;
                var _packageType = Master.sizeId.GetPackageType();
                // The package type is kept in a field so the coupon request further down can send
                // it.
                _packageTypeToIMP = _packageType;
                // MSP shipments use the package type itself as the dim-weight id. Other shipments
                // map type plus weight to an id using the rate list of the box's group, and an
                // unknown group yields an empty id.
                if (_shipmentType.IsMspShipment())
                {
                    getDimensionsWeight = _packageType;
                }
                else
                {
                    getDimensionsWeight = sizeInformation.groupType switch
                    {
                        "STANDARD" => _packageType.GetDimWeightPackageId(getCurrentSize, _rateSurchargeStandard),
                        "FRUIT" => _packageType.GetDimWeightPackageId(getCurrentSize, _rateSurchargeOther),
                        "ECO" => _packageType.GetDimWeightPackageId(getCurrentSize, _rateSurchargeECO),
                        // Not Found
                        _ => String.Empty
                    };
                }

                var getCurrentService = txtServiceCode.Text;

                // adjustDay only ever rises to the largest adjustDays seen for the chosen package
                // type, so the service code is shifted once per increase, not on every row.
                if (adjustDay < _rateSurchargeStandard.Where(x => x.packageType == sizeInformation.packageType).Select(x => x.adjustDays).FirstOrDefault())
                {
                    adjustDay = _rateSurchargeStandard.Where(x => x.packageType == sizeInformation.packageType).Select(x => x.adjustDays).FirstOrDefault();
                    var newAdjustDay = 1;
                    // The first character of the service code is read as a day count. TryParse
                    // sets 0 on failure, which sends letter codes to the else branch. Example:
                    // "2D" with adjustDays 2 gives 4 and becomes "4D", while "4D" with adjustDays
                    // 2 gives 6 and is capped to "5D".
                    Int32.TryParse(txtServiceCode.Text.Substring(0, 1), out newAdjustDay);
                     if (newAdjustDay != 0)
                     {
                        newAdjustDay = newAdjustDay + adjustDay;

                        if (newAdjustDay > 5)
                        {
                            txtServiceCode.Text = $"5D";
                        }
                        else
                        {
                            txtServiceCode.Text = $"{newAdjustDay}D";
                        }
                     }
                     else
                     {
                        // A non-numeric code counts as one day plus the adjustment. A result of
                        // exactly 1 keeps the "ND" code rather than writing "1D".
                        newAdjustDay = 1 + adjustDay;

                        if (newAdjustDay > 5)
                        {
                            txtServiceCode.Text = $"5D";
                        }
                        else
                        {
                            txtServiceCode.Text = newAdjustDay == 1 ? $"ND" : $"{newAdjustDay}D";
                        }
                     }

                }

                var getPackagingSurcharge = default(double);
                var getTotalPackagingSurcharge = default(double);

                    // The packaging surcharge is only charged when the packaging box is ticked;
                    // otherwise both net and tax stay 0.
                    if (chPackaging.Checked)
                {
                    int gettax = 0;
                    var _Surcharge = sizeInformation.packageType.RetrieveSurchargePackaging(ref gettax);
                    if (gettax > 0)
                    {
                        // The looked-up surcharge includes tax, so the net part is backed out and
                        // the tax is the remainder. Example: 107 at 7% gives a net of 107 / 1.07 =
                        // 100.00 and tax of 7.00.
                        getPackagingSurcharge = Math.Round(_Surcharge / Convert.ToDouble(1 + 0.01 * gettax), 2, MidpointRounding.AwayFromZero);
                        getTotalPackagingSurcharge = _Surcharge - getPackagingSurcharge;
                    }
                    else
                    {
                        getPackagingSurcharge = _Surcharge;
                    }
                }

                // The postal-code id is read from the text box's Tag, not its text; a null Tag
                // throws and lands in the catch below.
                var getPostalCodeId = txtPostalCode.Tag.ToString();
                var getCodAmount = String.IsNullOrWhiteSpace(txtCodAmount.Text) ? decimal.Zero : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);

                // The freight request carries the dim-weight id, destination, possibly adjusted
                // service code, COD amount, tier and MSP flag. The result supplies freight charge,
                // discount and price scheme id for the row.
                var request = new FreightChargeRequest
                {
                    DimPackageId = getDimensionsWeight,
                    PostalCodeId = getPostalCodeId,
                    ServiceCode = getCurrentService,
                    CodAmount = getCodAmount,
                    TierMember = _tierMember,
                    ShipmentMSP = _shipmentType.IsMspShipment()
                };

                var feightChargeDetails = request.RetrieveSurchargeTransportation();

                // Add new packaging to DataGridView
                DataGridViewAddRows(sizeInformation.sizeDesc, getCurrentSize, getDimensionsWeight.GetPackageDescription(), feightChargeDetails.FreightCharge, getPackagingSurcharge, chPackaging.Checked, getTotalPackagingSurcharge, feightChargeDetails.Discount, CurrentSubPackage, CurrentDimensionSize, GetCurrentTime, false, feightChargeDetails.PriceSchemeId);

                // Unless the size is locked, the selection and package inputs are cleared after
                // the row is added, so the next package needs a fresh pick.
                if (!chkLockSize.Checked)
                {
                    // Clear it, For another
                    Master.sizeId = String.Empty;
                    ClearPackageDetail();
                }

                // Recalculate Price
                CalculatePrice();

                // Coupons are only checked while the grid holds exactly one row, using that row's
                // surcharge as the amount. Any other row count resets the coupon and disables its
                // button.
                if (dgvLicensePlate.Rows.Count == 1)
                {
                    CheckCouponAndDiscount(new POSGetCouponListRequest()
                    {

                        FromPostalCode = Master.oProfile.postalCode,
                        ToPostalCode = txtPostalCode.Text,
                        Amount = Convert.ToDecimal(dgvLicensePlate["Surcharge", 0].Value),
                        FromProvince = Master.oProfile.senderProvince,
                        ToProvince = recipientProvince,
                        SenderMobile = senderPhone,
                        Weight = (decimal)getCurrentSize,
                        PackageType = _packageTypeToIMP,
                        BranchId = Master.oProfile.branchId,
                        UserType = IMPService.GetUseTypeIMP(senderPhone.CheckIndividual()),
                        CreatedDate = _createdDateToIMP
                    });
                }
                else
                {
                    ResetCoupon();
                    EnableCouponButton(false);
                }


                // The SD price is recalculated on top of CalculatePrice only when the SD box is
                // ticked.
                if (chSD.Checked) CalculatePriceSD();

                if (dgvLicensePlate.Rows.Count > 0) btnSave.Focus();
            }
            catch (Exception AddPackagingToDataGridView_Error)
            {
                MessageBox.Show(AddPackagingToDataGridView_Error.Message, "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Writes one formatted row at the end of the grid and updates the quantity label. Total is
        /// Surcharge + PackagSurcharge + Vat − Discount, so callers must pass the net packaging
        /// amount and its tax separately.
        /// </summary>
        private void DataGridViewAddRows(String Size, Double Weight, String DimWt, Double Surcharge, Double PackagSurcharge, Boolean packaging, Double Vat, Double Discount, String SubPackage, Int32 DimensionSize, DateTime CreatedDate, Boolean simplePackage, String priceSchemeId)
        {
            // A blank row is added first, and each cell is then filled by column name.
            dgvLicensePlate.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            String strPackaging;
            if (packaging)
            {
                strPackaging = "Y";
            }
            else
            {
                strPackaging = "N";
            }

            String strSimplePackage;
            if (simplePackage)
            {
                strSimplePackage = "Y";
            }
            else
            {
                strSimplePackage = "N";
            }

            // The new row is taken to be the last one, so its index is Count − 1 and its "No" is
            // Count.
            var iRow = dgvLicensePlate.Rows.Count;

            dgvLicensePlate["No", iRow - 1].Value = iRow;
            dgvLicensePlate["Size", iRow - 1].Value = Size;
            dgvLicensePlate["Weight", iRow - 1].Value = Strings.FormatNumber(Weight, 3);
            dgvLicensePlate["DimWt", iRow - 1].Value = DimWt;
            dgvLicensePlate["Surcharge", iRow - 1].Value = Strings.FormatNumber(Surcharge, 2);
            // The packaging cell packs the amount and a Y/N flag together, for example "100.00/Y".
            dgvLicensePlate["Packaging", iRow - 1].Value = Strings.FormatNumber(PackagSurcharge, 2) + "/" + strPackaging;
            dgvLicensePlate["Vat", iRow - 1].Value = Strings.FormatNumber(Vat, 2);
            dgvLicensePlate["Disc", iRow - 1].Value = Strings.FormatNumber(Discount, 2);
            // Example: surcharge 50, packaging 100, VAT 7 and discount 5 give a total of "152.00".
            dgvLicensePlate["Total", iRow - 1].Value = Strings.FormatNumber((Surcharge + PackagSurcharge + Vat) - Discount, 2);
            dgvLicensePlate["SubPackage", iRow - 1].Value = SubPackage;
            dgvLicensePlate["Delete", iRow - 1].Value = "❌Delete";

            dgvLicensePlate["SumDimension", iRow - 1].Value = DimensionSize;
            dgvLicensePlate["CreatedDate", iRow - 1].Value = DateUtil.FormatDateTimeEng(CreatedDate, "yyyy-MM-dd HH:mm:ss");
            dgvLicensePlate["SamplePkg", iRow - 1].Value = strSimplePackage;
            dgvLicensePlate["PriceSchemeId", iRow - 1].Value = priceSchemeId;
            dgvLicensePlate.Rows[iRow - 1].Selected = true;

            // The quantity label shows the row count, which is also the number just written into
            // "No".
            lblQty.Text = iRow.ToString();

            // Adding a row while a coupon is in use disables the coupon button.
            if (isUseCoupon)
            {
                EnableCouponButton(false);
            }
        }
        /// <summary>
        /// Lays out the size tiles in pnlPackage, nine to a line, each with a small weight label
        /// below it. Other and ECO tiles follow when their rate lists are not empty. The variable
        /// names do not match their roles: row and LeftSizePos are x positions, while LeftKgPos and
        /// Height are y positions.
        /// </summary>
        private void ShowDynamic(List<MasterRateSurcharge> RateSurcharge)
        {
            // Packaging starts unticked each time the tiles are built.
            Master.isPackaging = false;
            int c = 0;
            int row = 3;
            int LeftKgPos = 7;
            int LeftSizePos = 3;
            int Height = 44;
            foreach (var item in RateSurcharge)
            {
                // After nine tiles the next tile wraps to a new line: x goes back to 3 and both y
                // values move down 68. Example: the tenth tile is placed at (3, 75) and its weight
                // label at (3, 112).
                if (c == 9)
                {
                    c = 0;
                    row = 3;
                    LeftSizePos = 3;
                    LeftKgPos += 68;
                    Height += 68;
                }

                var Size = new Label();
                {
                    var withBlock = Size;
                    pnlPackage.Controls.Add(Size);

                    withBlock.BackColor = SystemColors.ButtonFace;
                    withBlock.BorderStyle = BorderStyle.FixedSingle;
                    withBlock.Enabled = true;
                    withBlock.Font = new Font("Calibri", 11.25f);
                    // The size tile sits at (row, LeftKgPos), and its weight label sits at
                    // (LeftSizePos, Height), 37 pixels lower.
                    withBlock.Location = new Point(Convert.ToInt32(row), Convert.ToInt32(LeftKgPos));
                    withBlock.Name = "lblSize" + item.sizeId;
                    withBlock.Size = LicensePlateConst.LicensePlateDim.SizeDesc.Size;
                    // Clicking a tile selects that sizeId through SizeClick, which also receives
                    // the packaging checkbox and the result of CheckAllowedPackaging.
                    withBlock.Click += (s, e) => Size.SizeClick(chPackaging, pnlPackage, item.sizeId, CheckAllowedPackaging());
                    withBlock.Text = "-";
                    withBlock.TextAlign = ContentAlignment.MiddleCenter;

                    if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.ParcelEasyShip))
                    {
                        if (Master.easyShipParcelDetail != null)
                        {
                            // For an EasyShip parcel, candidate sizes are those whose mapping row
                            // has the parcel's type id. The sum of height, length and width is
                            // matched against each candidate's dimMax.
                            var dataMappingBoxSize = Master.MappingPackageTypes.Where(w => w.ezpId == Master.easyShipParcelDetail.parcel_type_id).ToList();
                            var dimMaxEZ = Double.Parse(Master.easyShipParcelDetail?.height ?? "0") + Double.Parse(Master.easyShipParcelDetail?.length ?? "0") + Double.Parse(Master.easyShipParcelDetail?.width ?? "0");

                            var listSizeIdFilter = dataMappingBoxSize.Select(s => s.id).ToList();
                            var checkSize = RateSurcharge.Where(w => listSizeIdFilter.Contains(w.sizeId));

                            // The smallest candidate whose dimMax covers the parcel is chosen. If
                            // none covers it, the largest is used instead. Example: a sum of 60
                            // with dimMax values 50, 75 and 100 picks 75, while a sum of 120 picks
                            // 100.
                            var getNearSize = checkSize?.Where(w => w.dimMax >= dimMaxEZ)?.OrderBy(o => o.dimMax)?.FirstOrDefault();

                            if (getNearSize == null)
                            {
                                getNearSize = checkSize?.OrderByDescending(o => o.dimMax)?.FirstOrDefault();
                            }

                            // Only the tile matching the chosen size is clicked in code, so
                            // exactly that size becomes selected while the tiles are being built.
                            if (item.sizeId == getNearSize?.sizeId)
                            {
                               Size.SizeClick(chPackaging, pnlPackage, item.sizeId, CheckAllowedPackaging());
                            }
                        }
                    }
                }

                // The weight label is disabled and shows "-" until other code fills it.
                var lblKg = new Label();
                {
                    var withBlock1 = lblKg;
                    pnlPackage.Controls.Add(lblKg);
                    withBlock1.BackColor = Color.White;
                    withBlock1.BorderStyle = BorderStyle.FixedSingle;
                    withBlock1.Enabled = false;
                    withBlock1.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    withBlock1.ForeColor = Color.Black;
                    withBlock1.Location = new Point(Convert.ToInt32(LeftSizePos), Convert.ToInt32(Height));
                    withBlock1.Name = "lblKg" + item.sizeId;
                    withBlock1.Size = LicensePlateConst.LicensePlateDim.KgDesc.Size;
                    withBlock1.Text = "-";
                    withBlock1.TextAlign = ContentAlignment.MiddleCenter;
                }

                // Each tile advances both x positions by 108 pixels, which is the column pitch.
                row += 108;
                LeftSizePos += 108;
                c += 1;
            }

            // OTHER START

            if (_rateSurchargeOther.Count() > 0)
            {
                // The Other tile goes at the next free column and opens the Other popup when
                // clicked.
                var lblSizeOther = new Label();
                {
                    var withBlock = lblSizeOther;
                    pnlPackage.Controls.Add(lblSizeOther);

                    withBlock.BackColor = SystemColors.ButtonFace;
                    withBlock.BorderStyle = BorderStyle.FixedSingle;
                    withBlock.Enabled = true;
                    withBlock.Font = new Font("Calibri", 11.25f);
                    withBlock.Location = new Point(Convert.ToInt32(row), Convert.ToInt32(LeftKgPos));
                    withBlock.Name = "lblSizeOther";
                    withBlock.Size = LicensePlateConst.LicensePlateDim.SizeDesc.Size;
                    withBlock.Text = "Other";
                    withBlock.TextAlign = ContentAlignment.MiddleCenter;
                    // Unlike the size tiles, Other has no sizeId of its own; the choice is made in
                    // the popup.
                    withBlock.Click += (s, e) => OtherClick();
                }

                var lblKgOther = new Label();
                {
                    var withBlock1 = lblKgOther;
                    pnlPackage.Controls.Add(lblKgOther);
                    withBlock1.BackColor = Color.White;
                    withBlock1.BorderStyle = BorderStyle.FixedSingle;
                    withBlock1.Enabled = false;
                    withBlock1.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    withBlock1.ForeColor = Color.Black;
                    withBlock1.Location = new Point(Convert.ToInt32(LeftSizePos), Convert.ToInt32(Height));
                    withBlock1.Name = "lblKgOther";
                    withBlock1.Size = LicensePlateConst.LicensePlateDim.KgDesc.Size;
                    withBlock1.Text = "-";
                    withBlock1.TextAlign = ContentAlignment.MiddleCenter;
                }

            }

            // The column advance happens even when no Other tile was drawn, so the ECO tile always
            // sits one column past the Other slot.
            row += 108;
            LeftSizePos += 108;

            // OTHER END

            // ECO START

            if (_rateSurchargeECO.Count() > 0)
            {
                // The ECO tile is drawn only when ECO rates exist, and clicking it runs ECOClick.
                var lblSizeECO = new Label();
                {
                    var withBlock = lblSizeECO;
                    pnlPackage.Controls.Add(lblSizeECO);

                    withBlock.BackColor = SystemColors.ButtonFace;
                    withBlock.BorderStyle = BorderStyle.FixedSingle;
                    withBlock.Enabled = true;
                    withBlock.Font = new Font("Calibri", 11.25f);
                    withBlock.Location = new Point(Convert.ToInt32(row), Convert.ToInt32(LeftKgPos));
                    withBlock.Name = "lblSizeECO";
                    withBlock.Size = LicensePlateConst.LicensePlateDim.SizeDesc.Size;
                    withBlock.Text = "ECO";
                    withBlock.TextAlign = ContentAlignment.MiddleCenter;
                    withBlock.Click += (s, e) => ECOClick();
                }

                var lblKgECO = new Label();
                {
                    var withBlock1 = lblKgECO;
                    pnlPackage.Controls.Add(lblKgECO);
                    withBlock1.BackColor = Color.White;
                    withBlock1.BorderStyle = BorderStyle.FixedSingle;
                    withBlock1.Enabled = false;
                    withBlock1.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    withBlock1.ForeColor = Color.Black;
                    withBlock1.Location = new Point(Convert.ToInt32(LeftSizePos), Convert.ToInt32(Height));
                    withBlock1.Name = "lblKgECO";
                    withBlock1.Size = LicensePlateConst.LicensePlateDim.KgDesc.Size;
                    withBlock1.Text = "-";
                    withBlock1.TextAlign = ContentAlignment.MiddleCenter;
                }
            }

            // ECO END
        }
        /// <summary>
        /// Opens the Other-size popup and, after an OK, checks the weight, prices the chosen Other
        /// package and appends it through DataGridViewAddRows. Packaging state is reset before the
        /// popup opens and synced back afterwards, however the dialog closes.
        /// </summary>
        public void OtherClick()
        {
            ClearPackageDetailOther();
            _isPackage = false;

            // A current selection that is not an Other size is dropped, so the popup does not
            // start from a standard size.
            var _countRows = _rateSurchargeOther.Where(x => x.sizeId == Master.sizeId).Count();
            if (!(_countRows > 0))
            {
                Master.sizeId = "";
            }

            // Packaging permission is rechecked after the selection change and before the popup
            // opens.
            CheckAllowedPackaging();

            var frmLicensePlateOther = new frmLicensePlatePopup(_rateSurchargeOther);
            {
                var withBlock2 = frmLicensePlateOther;

                withBlock2.lbConsignment.Text = "Con : " + txtConsignmentNo.Text;
                // The popup gets its context through static fields: package list, SD flag,
                // destination postal code, COD amount and current row count.
                frmLicensePlatePopup._packageList = _packageList;
                frmLicensePlatePopup._isSD = chSD.Checked;
                frmLicensePlatePopup._postalCodeCheckBlockSize = txtPostalCode.Text;
                frmLicensePlatePopup._codAmount = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
                // The grid row count goes through a string round-trip to become the int the popup
                // expects.
                frmLicensePlatePopup._rowDataBox = ParseUtil.ParseStringToFormatNumberInterger(ParseUtil.ParseObjectToString(dgvLicensePlate.Rows.Count));
                withBlock2.lblWeight.Text = "Weight : " + txtWeightValue.Text;
                // ShowDialog blocks until the popup closes, so everything after it runs with the
                // user's final choice.
                withBlock2.ShowDialog();

                if (frmLicensePlateOther.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // An OK without a size id or description restores the packaging box and stops
                    // with a warning.
                    if (string.IsNullOrWhiteSpace(sizeId) || string.IsNullOrWhiteSpace(sizeDesc))
                    {
                        chPackaging.Checked = Master.isPackaging;
                        Interaction.MsgBox("ไม่ได้เลือก Package",MsgBoxStyle.OkOnly);
                        return;
                    }

                    // A missing or zero weight is rejected, and so is a weight over
                    // LicensePlateConst.max_weight, each with a warning.
                    if (String.IsNullOrWhiteSpace(txtWeightValue.Text) || Convert.ToDouble(txtWeightValue.Text) == 0.0)
                    {
                        MessageBox.Show("น้ำหนักไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (Convert.ToDouble(txtWeightValue.Text) > LicensePlateConst.max_weight)
                    {
                        MessageBox.Show("น้ำหนักสูงสุดไม่เกิน " + LicensePlateConst.max_weight.ToString() + " Kg.", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    weight = Convert.ToDouble(txtWeightValue.Text);
                    var getSubPackage = String.Empty;
                    // Find Package ID
                    var packageType = _rateSurchargeOther.Where(x => x.sizeDesc == sizeId).FirstOrDefault().packageType;
                    var dimWtPackageId = packageType.GetDimWeightPackageId(weight, _rateSurchargeOther);
                    if (string.IsNullOrWhiteSpace(dimWtPackageId))
                    {
                        MessageBox.Show("ข้อมูล Package หรือน้ำหนักไม่ถูกต้อง");
                        return;
                    }
                    var getPostalCodeId = txtPostalCode.Tag.ToString();
                    var getCurrentService = txtServiceCode.Text;
                    var getCodAmount = String.IsNullOrWhiteSpace(txtCodAmount.Text) ? decimal.Zero : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);

                    var getPackagingSurcharge = default(double);
                    var getTotalPackagingSurcharge = default(double);

                    // Here the rounded net goes into getTotalPackagingSurcharge and the tax
                    // remainder into getPackagingSurcharge. They are passed to DataGridViewAddRows
                    // in swapped order, so the grid still receives net as packaging and tax as
                    // VAT.
                    if (_isPackage)
                    {
                        int gettax = 0;
                        var _Surcharge = packageType.RetrieveSurchargePackaging(ref gettax);
                        if (gettax > 0)
                        {
                            getTotalPackagingSurcharge = Math.Round(_Surcharge / Convert.ToDouble(1 + 0.01 * gettax), 2, MidpointRounding.AwayFromZero);
                            getPackagingSurcharge = _Surcharge - getTotalPackagingSurcharge;
                        }
                        else
                        {
                            getTotalPackagingSurcharge = _Surcharge;
                        }
                    }

                    // The freight request is built the same way as for standard sizes, but uses
                    // the Other dim-weight id.
                    var request = new FreightChargeRequest
                    {
                        DimPackageId = dimWtPackageId,
                        PostalCodeId = getPostalCodeId,
                        ServiceCode = getCurrentService,
                        CodAmount = getCodAmount,
                        TierMember = _tierMember,
                        ShipmentMSP = _shipmentType.IsMspShipment()
                    };

                    var feightChargeDetails = request.RetrieveSurchargeTransportation();

                    // Add new packaging to DataGridView
                    DataGridViewAddRows(sizeId, weight, dimWtPackageId.GetPackageDescription(), feightChargeDetails.FreightCharge, getTotalPackagingSurcharge, _isPackage, getPackagingSurcharge, feightChargeDetails.Discount, getSubPackage, 0, DateTime.Now, false, feightChargeDetails.PriceSchemeId);

                    // Clear it, For another
                    ClearPackageDetailOther();
                    // Recalculate Price
                    CalculatePrice();

                    if (chSD.Checked) CalculatePriceSD();

                    // Focus moves to Save once at least one row exists.
                    if (dgvLicensePlate.Rows.Count > 0) btnSave.Focus();
                }
                // Whatever the dialog result, the packaging box returns to Master.isPackaging and
                // the form's enabled state is rechecked.
                chPackaging.Checked = Master.isPackaging;
                RecheckDisabledForm();
            }
        }
    }
}
