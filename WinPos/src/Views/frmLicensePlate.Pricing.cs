/*
 * Works out service codes, promotions and prices for the license-plate form's parcel grid.
 * GetServiceCode walks forward day by day through the postal-code capacity master data, stepping
 * the service code up while each day is full. CheckServiceCode keeps the highest code reached in
 * the shared _serviceCodeMax, comparing codes by the numeric levels from ServiceCodeLv and
 * ConvertLvServicetoCode. CheckCouponAndDiscount asks the IMP service for a discount, subtracts it
 * from lblGrandTotal and locks it, while ResetCoupon unlocks it and adds it back. CalculatePrice
 * rewrites each grid row's charge cells and total, may update txtServiceCode through
 * CheckServiceCode, then adds form-level surcharges and subtracts txtDiscount to set
 * lblGrandTotal.
 */
using PosServerlessAPI.IMP.Domain.Models.Request;
using WinPos.Common;
using WinPos.Const;
using WinPos.Enums;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Properties;
using WinPos.Services;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WinPos.Models;
using WinPos.Models.IMP.Request;
using WinPos.Services.IMPSystem;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Returns the service code to use for a postal code starting on dateTime. While that day
        /// is marked full, it steps the code up with AddServiceCOde and recurses on the next day.
        /// The first day that is not full, or has no capacity row, ends the recursion. Example:
        /// "ND" with today and tomorrow full and the day after open goes ND→2D→3D, so "3D" is
        /// returned.
        /// </summary>
        private string GetServiceCode(string serviceCode, string postalCode, DateTime dateTime)
        {

            bool isBlanceCapacityServiceCode = CalculateCapacityServerCode(postalCode, dateTime);
            if (isBlanceCapacityServiceCode)
            {
                serviceCode = AddServiceCOde(serviceCode);
                // Once the code reaches 3D it stays 3D, so further full days only move the date
                // forward.
                serviceCode = GetServiceCode(serviceCode, postalCode, dateTime.AddDays(1));
            }

            return serviceCode;
        }

        /// <summary>
        /// Reports whether the master capacity list marks this postal code as full on the given
        /// calendar day. Returns false when the list is null or empty, when no row matches, or when
        /// an exception is thrown, which is logged.
        /// </summary>
        private bool CalculateCapacityServerCode(string postalCode, DateTime dateTime)
        {
            bool isBlanceCapacityServiceCode = false;
            try
            {
                if (WinPos.Models.Master.oMasterData.masterPostalCodeCapacities != null && WinPos.Models.Master.oMasterData.masterPostalCodeCapacities.Count > 0)
                {
                    // Dates are compared as dd/MM/yyyy strings in the same culture, so only the
                    // day counts and the time of day is ignored. FirstOrDefault on the bool
                    // projection yields false when nothing matches. With duplicate rows for one
                    // day, the first row decides.
                    isBlanceCapacityServiceCode = WinPos.Models.Master.oMasterData.masterPostalCodeCapacities.Where(x => x.postalCode == postalCode && x.transactionDate.ToString("dd/MM/yyyy", _enUS).Equals(dateTime.ToString("dd/MM/yyyy", _enUS)))
                                             .Select(x => x.isFull).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                _log.Error("CalculateCapacityServerCode Error : " + ex);
                isBlanceCapacityServiceCode = false;
            }

            return isBlanceCapacityServiceCode;
        }

        /// <summary>
        /// Moves a service code one step up for capacity overflow. AM and ND become 2D and 2D
        /// becomes 3D. Every other value becomes 3D, including 3D itself and null.
        /// </summary>
        private string AddServiceCOde(string serviceCode)
        {
            switch (serviceCode)
            {
                case "AM":
                case "ND":
                    serviceCode = "2D";
                    break;
                case "2D":
                    serviceCode = "3D";
                    break;
                default:
                    serviceCode = "3D";
                    break;
            }

           return serviceCode;
        }

        /// <summary>
        /// Raises the shared _serviceCodeMax when the base service code plus a block-size
        /// adjustment lands on a higher level. The serviceCode argument only seeds _serviceCodeMax
        /// when it is blank; the comparison itself uses _baseServiceCode. Example: base ND (level
        /// 1), adjust 2, max 2D (level 2): 1+2=3 exceeds 2, so the max becomes 3D. With adjust 1
        /// the sum 2 does not exceed 2, and 2D is kept.
        /// </summary>
        public void CheckServiceCode(string serviceCode, int adjustService)
        {
            string updateServiceCode = string.Empty;
            if (string.IsNullOrWhiteSpace(_serviceCodeMax))
            {
                _serviceCodeMax = serviceCode;
            }

            string serviceCodeMax = _serviceCodeMax;
            // Once the max is 5D, this method never changes it, whatever the adjustment.
            if (!"5D".Equals(_serviceCodeMax))
            {
                var serviceCodeMaxLv = ServiceCodeLv(serviceCodeMax);
                var serviceCodelv = ServiceCodeLv(_baseServiceCode);

                // A sum above 5 converts to 5D, so large adjustments saturate at the top code. A
                // max code with no known level counts as 0, so any positive sum replaces it.
                if ((serviceCodelv + adjustService) > serviceCodeMaxLv)
                {
                    // update service code
                    updateServiceCode = ConvertLvServicetoCode(serviceCodelv + adjustService);
                }
                else
                {
                    updateServiceCode = serviceCodeMax;

                }
            }
            else
            {
                updateServiceCode = "5D";

            }

            _serviceCodeMax = updateServiceCode;
        }

        /// <summary>
        /// Inverse of ServiceCodeLv for levels 1 to 5. Any other level, including 0 and negatives,
        /// returns 5D. Level 1 always converts back to ND, even though ServiceCodeLv also maps SD
        /// and SD2000 to 1.
        /// </summary>
        public string ConvertLvServicetoCode(int lv)
        {
            string serviceCode = "5D";
            switch (lv)
            {
                case 1:
                    serviceCode = "ND";
                    break;
                case 2:
                    serviceCode = "2D";
                    break;
                case 3:
                    serviceCode = "3D";
                    break;
                case 4:
                    serviceCode = "4D";
                    break;
                case 5:
                    serviceCode = "5D";
                    break;
                default:
                    serviceCode = "5D";
                    break;
            }
            return serviceCode;
        }

        /// <summary>
        /// Ranks service codes for comparison. ND, SD and SD2000 share level 1, and 2D to 5D map to
        /// 2 to 5. Any other code, AM and null included, is 0 and ranks below every known code.
        /// </summary>
        public int ServiceCodeLv(string serviceCode)
        {
            int lv = 0;
            switch (serviceCode)
            {
                case "ND":
                case "SD":
                case "SD2000":
                    lv = 1;
                    break;
                case "2D":
                    lv = 2;
                    break;
                case "3D":
                    lv = 3;
                    break;
                case "4D":
                    lv = 4;
                    break;
                case "5D":
                    lv = 5;
                    break;
                default:
                    lv = 0;
                    break;
            }
            return lv;
        }
        /// <summary>
        /// The coupon button is enabled only when requested and the shipment is not MSP. MSP
        /// shipments always get the disabled image and state.
        /// </summary>
        private void EnableCouponButton(bool isEnable)
        {
            try
            {
                if (isEnable && !_shipmentType.IsMspShipment())
                {
                    btnCoupon.Image = Resources.coupon_enable;
                    btnCoupon.Enabled = true;
                }
                else
                {
                    btnCoupon.Image = Resources.coupon_disable;
                    btnCoupon.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Releases a held promotion with the IMP service, adds the discount back to the grand
        /// total and clears all promotion fields. The unlock call is chosen by _promotionProfile,
        /// so that field must still hold the value set by CheckCouponAndDiscount when this runs.
        /// </summary>
        private void ResetCoupon()
        {
            try
            {
                if (isUseCoupon || isUseDiscount)
                {
                    //Reset
                    if (_promotionProfile.Equals("IMP-Coupon", StringComparison.OrdinalIgnoreCase))
                    {
                        // The coupon unlock sends the promotion code and sender phone; the
                        // discount unlock below also sends the trimmed consignment number.
                        var request = new POSUnLockCouponRequest
                        {
                            CouponCode = this._promotionCode,
                            SenderMobile = senderPhone
                        };
                        POSUnLockCouponResponse response = IMPService.UnLockCoupon(request);
                        // A null response only shows a warning. The local promotion state is still
                        // cleared below, so the form treats the promotion as released either way.
                        if (response == null)
                        {
                            MessageBox.Show("ไม่สามารถ Unlock Coupon ได้", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (_promotionProfile.Equals("IMP-Discount", StringComparison.OrdinalIgnoreCase))
                    {
                        var request = new POSUnlockDiscountRequest
                        {
                            DiscountCode = this._promotionCode,
                            SenderMobile = senderPhone,
                            ConsignmentNo = txtConsignmentNo.Text.Trim()
                        };
                        var response = IMPService.UnLockDiscount(request);
                        if (response == null)
                        {
                            MessageBox.Show("ไม่สามารถ Unlock Coupon ได้", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // The discount is added back to the total only when the grid has exactly one row.
                // With any other row count, the total keeps its discounted value.
                if (dgvLicensePlate.RowCount == 1)
                    lblGrandTotal.Text = (lblGrandTotal.Text.ParseStringToFormatNumberDouble() + txtDiscount.Text.ParseStringToFormatNumberDouble()).ToString("N2");
                //ResetData
                isUseDiscount = false;
                isUseCoupon = false;
                _promotionCode = string.Empty;
                _promotionProfile = string.Empty;
                _promotionPurpose = string.Empty;
                _promotionName = string.Empty;
                _promotionExpirationLabel = string.Empty;
                _promotionNote = string.Empty;
                // txtDiscount is zeroed before the last total update, so that addition adds 0.00
                // and only reformats lblGrandTotal as N2.
                txtDiscount.Text = string.Format("{0:#,##0.00}", 0M);
                isUsePromotion = false;
                //GRAND TOTAL
                lblGrandTotal.Text = (lblGrandTotal.Text.ParseStringToFormatNumberDouble() + txtDiscount.Text.ParseStringToFormatNumberDouble()).ToString("N2");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up an IMP discount for the request, shows it, subtracts it from lblGrandTotal and
        /// locks it on the server. MSP shipments skip the lookup and clear the discount. The grid
        /// must already have a first row, because the lock requests read Surcharge and Weight from
        /// row 0.
        /// </summary>
        private void CheckCouponAndDiscount(POSGetCouponListRequest request)
        {
            try
            {
                //MSP 
                if (_shipmentType.IsMspShipment())
                {
                    txtDiscount.Text = string.Format("{0:#,##0.00}", 0M);
                    this.isUseDiscount = false;
                    return;
                }
                //GET PROMOTION
                POSGetCouponListResponse responseCoupon = IMPService.ListCoupon(request, 1, 10);
                // A null response still sets isCouponAPiSucess and enables the coupon button, then
                // returns without touching the discount or total.
                if (responseCoupon == null)
                {
                    this.isCouponAPiSucess = true;
                    this.EnableCouponButton(true);
                    return;
                }
                this.isCouponAPiSucess = true;
                // Only the Discount part of the response is used. The total is reduced by the text
                // just formatted; for example, a total of 150.00 with a discount of 20 becomes
                // 130.00.
                if (responseCoupon?.Discount != null)
                {
                    this.txtDiscount.Text = string.Format("{0:#,##0.00}", responseCoupon.Discount.DiscountValue);
                    this.isUseDiscount = true;
                    this.EnableCouponButton(true);
                    this._promotionCode = responseCoupon.Discount.DiscountCode;
                    this._promotionProfile = "IMP-Discount";
                    this._promotionPurpose = responseCoupon.Discount.Purpose;
                    this._promotionDiscount = responseCoupon.Discount.DiscountValue;
                    this._promotionName = responseCoupon.Discount.DiscountName;
                    this._promotionExpirationLabel = responseCoupon.Discount.ExpirationLabel;
                    lblGrandTotal.Text = (lblGrandTotal.Text.ParseStringToFormatNumberDouble() - txtDiscount.Text.ParseStringToFormatNumberDouble()).ToString("N2");
                    // _promotionProfile was set to IMP-Discount just above, so this path always
                    // takes the discount-lock branch.
                    if (_promotionProfile.Equals("IMP-Coupon", StringComparison.OrdinalIgnoreCase))
                    {
                        POSLockCouponRequest requestCoupon = new POSLockCouponRequest
                        {
                            CouponCode = _promotionCode,
                            SenderMobile = senderPhone,
                            SfOrderNo = txtConsignmentNo.Text,
                            Amount = Convert.ToDecimal(dgvLicensePlate.Rows[0].Cells["Surcharge"].Value),
                            UserType = IMPService.GetUseTypeIMP(PhoneNoExtension.CheckIndividual(senderPhone)),
                            FromPostalCode = Models.Master.oProfile.postalCode,
                            ToPostalCode = txtPostalCode.Text,
                            PackageType = _packageTypeToIMP,
                            Weight = Convert.ToDecimal(dgvLicensePlate.Rows[0].Cells["Weight"].Value),
                            BranchId = Models.Master.oProfile.branchId,
                            CreatedDate = _createdDateToIMP
                        };
                        IMPService.LockCoupon(requestCoupon);
                    } else if (_promotionProfile.Equals("IMP-Discount", StringComparison.OrdinalIgnoreCase))
                    {
                        var requestDiscount = new POSLockDiscountRequest
                        {
                            SenderMobile = senderPhone,
                            DiscountCode = _promotionCode,
                            ConsignmentNo = txtConsignmentNo.Text.Trim(),
                            UserType = IMPService.GetUseTypeIMP(PhoneNoExtension.CheckIndividual(senderPhone)),
                            Amount = Convert.ToDecimal(dgvLicensePlate.Rows[0].Cells["Surcharge"].Value),
                            Weight = Convert.ToDecimal(dgvLicensePlate.Rows[0].Cells["Weight"].Value),
                            FromPostalCode = Models.Master.oProfile.postalCode,
                            ToPostalCode = txtPostalCode.Text,
                            PackageType = _packageTypeToIMP,
                            BranchId = Models.Master.oProfile.branchId,
                            CreatedDate = _createdDateToIMP
                        };
                        // The return value of LockDiscount is not read. Only an exception from it
                        // stops the method, and that exception is rethrown to the caller.
                        IMPService.LockDiscount(requestDiscount);
                    }
                    isUsePromotion = true;
                }
                else
                {
                    // With no discount, the button is enabled unless a coupon is in use and the
                    // grid has more than one row.
                    this.EnableCouponButton(!this.isUseCoupon || !(this.dgvLicensePlate.Rows.Count > 1));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Recomputes every grid row's charges and total, then the form-level surcharges and the
        /// grand total. The row cells Surcharge, PBR, PBR_FEE, RAS, AFC, Vat, Disc and Total are
        /// overwritten on each call. The RAS and fuel totals later in this method are summed from
        /// those cells, so the row loop must run first.
        /// </summary>
        private void CalculatePrice()
        {
            var numRows = dgvLicensePlate.Rows.Count;

            int i;
            for (i = 0; i < dgvLicensePlate.Rows.Count; i++)
            {
                var codeE = string.Empty;

                var dim = dgvLicensePlate.Rows[i].Cells["DimWt"].Value.ToString();
                var size = dgvLicensePlate.Rows[i].Cells["Size"].Value.ToString();
                // A row priced under the MSPPRICE scheme gets no remote-area or fuel surcharge
                // below.
                var MSPPRICE = dgvLicensePlate.Rows[i].Cells["PriceSchemeId"].Value.ToString() == "MSPPRICE";
                var weight = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(dgvLicensePlate.Rows[i].Cells["Weight"].Value));
                double disc = 0;
                double vat = 0;
                // sizeDim is the package type derived from the DimWt text. It keys both the
                // block-size table and the RAS price, and an empty result skips RAS.
                string sizeDim = dim.GetPackageTypeBySizeDesc();


                // Block-size adjustment applies only with _isAddService, without the SD option,
                // and when the branch is not holding SOP. If no active block-size row matches the
                // postal code and package, the adjustment is 0. Because CheckServiceCode only
                // raises _serviceCodeMax, the code written after the last row reflects every row's
                // adjustment.
                if (_isAddService)
                {
                    if (!chSD.Checked && !WinPos.Models.Master.oMasterData.branchConfig.isHoldSop)
                    {
                        // check block postalcode size
                        var postalCodeCheckBlockSize = txtPostalCode.Text;
                        var serviceAjust = WinPos.Models.Master.oMasterData.masterBlockSize.Where(x => x.postalCode == postalCodeCheckBlockSize && x.packageId == sizeDim && x.isActive).FirstOrDefault()?.serviceAdjust ?? 0;
                        CheckServiceCode(_serviceCode, serviceAjust);
                        txtServiceCode.Text = _serviceCodeMax;
                        txtServiceCode.Tag = _serviceCodeMax;
                    }
                }

                //Packaging
                var packagings = dgvLicensePlate.Rows[i].Cells["Packaging"].Value.ToString().Split('/').ToList();
                var surchage = Convert.ToDouble(dgvLicensePlate.Rows[i].Cells["Surcharge"].Value.ToString());
                var cwValue = ParseUtil.ParseStringToFormatNumberDouble(packagings[0]);
                var isExtraCare = packagings[1] == "Y";

                var postalCode = txtPostalCode.Tag.ToString();
                var serviceCode = txtServiceCode.Text;

                var codAmount = string.IsNullOrWhiteSpace(txtCodAmount.Text) ? 0 : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);
                var remoteAreaSurchagce = 0d;
                // Remote-area surcharge needs a non-MSP price, a postal code and a known package
                // type. When ForceRAS holds, it applies regardless of rebate; otherwise it applies
                // only when _isRasRebate is false.
                if (!MSPPRICE && !string.IsNullOrWhiteSpace(txtPostalCode.Text))
                {
                    if (!string.IsNullOrWhiteSpace(sizeDim))
                    {
                        if (WinPos.Extensions.RASExtesnsion.ForceRAS(txtPostalCode.Text, txtPostalCode.Tag.ToString(), sizeDim))
                        {
                            remoteAreaSurchagce = (double)WinPos.Extensions.RASExtesnsion.GetRASPrice(txtPostalCode.Text, txtPostalCode.Tag.ToString(), sizeDim, (decimal)weight);
                        }
                        else
                        {
                            if (!_isRasRebate)
                            {
                                remoteAreaSurchagce = (double)WinPos.Extensions.RASExtesnsion.GetRASPrice(txtPostalCode.Text, txtPostalCode.Tag.ToString(), sizeDim, (decimal)weight);
                            }
                        }

                    }
                }
                // Fuel charge depends on the sender phone and the postal code tag, and is 0 for
                // MSPPRICE rows.
                var fuelCostSurchargeWeb = (MSPPRICE) ? 0 : (double)WinPos.Extensions.FuelExtension.GetFuelCharge(senderPhone, txtPostalCode.Tag.ToString());
                double pbrSur = 0;
                double pbrServiceFeeDic = 0;
                double pbrErrorMsg = 0;
                // For paid-by-recipient, the surcharge moves to the PBR cell together with the
                // recipient service fee, the row's own Surcharge becomes 0 and btnAdd is disabled.
                // Example: a surcharge of 100 with fee f gives PBR = 100 + f and Surcharge 0.00.
                if (chPBR.Checked)
                {
                    pbrSur = surchage;
                    pbrServiceFeeDic = (double)PackageExtension.CalculateServiceFeeToPaidByRecipient(Convert.ToDecimal(surchage));

                    pbrErrorMsg = pbrSur + pbrServiceFeeDic;
                    surchage = 0.0;

                    btnAdd.Enabled = false;

                }

                dgvLicensePlate.Rows[i].Cells["Surcharge"].Value = Strings.FormatNumber(surchage, 2);
                dgvLicensePlate.Rows[i].Cells["PBR"].Value = Strings.FormatNumber(pbrErrorMsg, 2);
                dgvLicensePlate.Rows[i].Cells["PBR_FEE"].Value = Strings.FormatNumber(pbrServiceFeeDic, 2);
                dgvLicensePlate.Rows[i].Cells["RAS"].Value = Strings.FormatNumber(remoteAreaSurchagce, 2);
                dgvLicensePlate.Rows[i].Cells["AFC"].Value = Strings.FormatNumber(fuelCostSurchargeWeb, 2);
                dgvLicensePlate.Rows[i].Cells["Vat"].Value = Strings.FormatNumber(vat, 2);
                dgvLicensePlate.Rows[i].Cells["Disc"].Value = Strings.FormatNumber(disc, 2);

                // The row total uses the PBR amount when it is positive, otherwise the surcharge.
                // vat and disc are always 0 in this method. Example: surcharge 50, packaging 10,
                // RAS 20 and fuel 5 give 50+10+0+20+5-0 = 85.00.
                double _surcharge = pbrErrorMsg <= 0 ? surchage : pbrErrorMsg;
                double total = _surcharge + cwValue + vat + remoteAreaSurchagce + fuelCostSurchargeWeb - disc;
                dgvLicensePlate.Rows[i].Cells["Total"].Value = Strings.FormatNumber(total, 2);
            }

            // With an empty grid, the service code returns to _serviceCode and adjustDay is reset
            // to 0.
            if (dgvLicensePlate.Rows.Count == 0)
            {
                txtServiceCode.Text = _serviceCode;
                txtServiceCode.Tag = _serviceCode;
                adjustDay = 0;
            }

            var totalReal = 0.0;
            // totalReal starts as the sum of the row totals just written; the form-level
            // surcharges are added to it below.
            for (i = 0; i <= dgvLicensePlate.Rows.Count - 1; i++)
                totalReal += Convert.ToDouble(dgvLicensePlate.Rows[i].Cells["Total"].Value);

            var VASID = "SVAM";

            //Surcharge- Value Added Services - Diamond Premier Service
            var amDiamondPremierService = 0.0;
            var pupDiamondPickupService = 0.0;

            // The AM charge is the SVAM unit price times the row count taken before the loop, so
            // 30 per row with 3 rows gives 90.00. A missing SVAM entry yields 0.
            if (chAM.Checked)
            {
                var unitPrice = WinPos.Models.Master.oMasterData.vas.Where(x => x.vasId.Equals(VASID)).Select(x => x.unitPrice).FirstOrDefault();
                amDiamondPremierService = Convert.ToDouble(unitPrice * numRows);
            }
            txtSurAM.Text = Strings.FormatNumber(amDiamondPremierService, 2);
            totalReal = totalReal + amDiamondPremierService;

            // The pickup surcharge is looked up per row by postal code tag and package size, and
            // the results are summed.
            if (chPUP.Checked)
            {
                for (i = 0; i <= dgvLicensePlate.Rows.Count - 1; i++)
                {
                    string size = dgvLicensePlate.Rows[i].Cells["Size"].Value.ToString();
                    pupDiamondPickupService = pupDiamondPickupService + RetrieveSurchargePickup(txtPostalCode.Tag.ToString(), size);
                }
            }

            totalReal = totalReal + pupDiamondPickupService;
            txtSurPUP.Text = Strings.FormatNumber(pupDiamondPickupService, 2);

            // Commas are stripped before conversion, so "1,500" is read as 1500.
            var declValue = string.IsNullOrWhiteSpace(txtDeclareValue.Text) ? 0 : Convert.ToDouble(txtDeclareValue.Text.Replace(",", string.Empty));

            //Extra 
            if (declValue > 0)
            {
                double MAXDPS = 0.0;
                // CalculateExtraCareServiceFee returns one fee part and sets MAXDPS through ref.
                // Both parts are added to the total and shown together.
                var srcSeperateDeclare = WinPos.Extensions.InsuranceExtension.CalculateExtraCareServiceFee(declValue, ref MAXDPS);
                totalReal = totalReal + srcSeperateDeclare + MAXDPS;
                txtSurINSUR.Text = Strings.FormatNumber(srcSeperateDeclare + MAXDPS, 2);
            }
            else txtSurINSUR.Text = Strings.FormatNumber(0, 2);

            //COD
            var codValue = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
            var codAccount = txtAccountCode.Text;
            // SetCODSurcharge runs on every call, before the COD condition is checked.
            SetCODSurcharge();
            // The COD surcharge is charged only for a positive COD amount when neither the form's
            // isCodP nor the profile's codpEnable is set. CODSurcharge returns one part and sets
            // srcSeperate through ref, and their sum is added.
            if (codValue > 0 && !isCodP && !Models.Master.oMasterData.Profile.codpEnable)
            {
                double srcSeperate = 0.0, srcMAX = 0.0;
                srcMAX = WinPos.Extensions.CODExtension.CODSurcharge(codValue, ref srcSeperate);
                totalReal = totalReal + srcMAX + srcSeperate;
                txtSurCOD.Text = Strings.FormatNumber(srcMAX + srcSeperate, 2);
            }
            else txtSurCOD.Text = Strings.FormatNumber(0, 2);

            //RAS
            var totalRAS = dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["RAS"].Value));
            txtSurRSA.Text = Strings.FormatNumber(totalRAS, 2);
            // The RAS panel is highlighted whenever any row carries a remote-area surcharge, and
            // reset to plain colours otherwise.
            if (totalRAS > 0)
            {
                pnlRAS.BackColor = LicensePlateConst.ClickColor;
                lblRASView.BackColor = LicensePlateConst.ClickColor;
                lblRASView.ForeColor = Color.White;
                lblRASBaht.BackColor = LicensePlateConst.ClickColor;
                lblRASBaht.ForeColor = Color.White;
                txtSurRSA.BackColor = LicensePlateConst.ClickColor;
                txtSurRSA.ForeColor = Color.White;
            }
            else
            {
                pnlRAS.BackColor = Color.White;
                lblRASView.BackColor = Color.White;
                lblRASView.ForeColor = Color.Black;
                lblRASBaht.BackColor = Color.White;
                lblRASBaht.ForeColor = Color.FromArgb(76, 73, 72);
                txtSurRSA.BackColor = Color.WhiteSmoke;
                txtSurRSA.ForeColor = Color.Black;
            }
            //FUEL COST
            var totalFuel = dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["AFC"].Value));
            txtFuelCost.Text = Strings.FormatNumber(totalFuel, 2);
            // The fuel-cost panel follows the same rule, using the summed AFC cells.
            if (totalFuel > 0)
            {
                pnlAFC.BackColor = LicensePlateConst.ClickColor;
                lblFuelCostView.BackColor = LicensePlateConst.ClickColor;
                lblFuelCostView.ForeColor = Color.White;
                lblFuelCostBaht.BackColor = LicensePlateConst.ClickColor;
                lblFuelCostBaht.ForeColor = Color.White;
                txtFuelCost.BackColor = LicensePlateConst.ClickColor;
                txtFuelCost.ForeColor = Color.White;
            }
            else
            {
                pnlAFC.BackColor = Color.White;
                lblFuelCostView.BackColor = Color.White;
                lblFuelCostView.ForeColor = Color.Black;
                lblFuelCostBaht.BackColor = Color.White;
                lblFuelCostBaht.ForeColor = Color.FromArgb(76, 73, 72);
                txtFuelCost.BackColor = Color.WhiteSmoke;
                txtFuelCost.ForeColor = Color.Black;
            }
            // The grand total is totalReal minus the discount in txtDiscount, shown as 0.00 when
            // the result is zero or negative. For example, 85.00 with a 100.00 discount shows
            // 0.00.
            var grandTotal = totalReal - txtDiscount.Text.ParseStringToFormatNumberDouble();
            if (grandTotal > 0)
            {
                lblGrandTotal.Text = grandTotal.ToString("N2");
            }
            else
            {
                lblGrandTotal.Text = "0.00";
            }

        }

    }
}
