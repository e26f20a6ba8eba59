/*
 * Builds a shipment record from the license-plate form and its package grid, checks it, and passes
 * it to SaveToAPI. SavePrintLicensePlate reads the text boxes and finds the shipment in
 * oShipmentList whose consignmentNo matches the form's Tag. It resets that shipment's totals,
 * copies COD, route, service and promotion values onto it, and rebuilds its PackageDetail from
 * every grid row. It then fetches loyalty insurance coverage when a declared value is given, and
 * runs a chain of checks that stops at the first failure with a message box.
 * CheckCouponAndDiscount asks IMPService whether the active coupon or discount code is valid for
 * the shipment's weight and amount.
 */
using Newtonsoft.Json;
using PosServerlessAPI.IMP.Domain.Models.Request;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Services.Base;
using WinPos.Services.IMPSystem;
using static WinPos.Common.ParseUtil;
using static WinPos.Models.Master;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        /// <summary>
        /// Its text is read as the promotion discount amount when a coupon or discount is in use.
        /// </summary>
        internal TextBox txtDiscount;

        #region !!!! SAVE !!!! Saving 

        private void SavePrintLicensePlate()
        {
            try
            {
                #region Chack lot connot save

                // เงื่อนไขห้ามอัดคอนล็อตมากกว่า 1 รายการในกรณีที่ Config block_weight_and_lot เป็น 1 
                if (oMasterData.branchConfig.isBlockShipmentLot && (string.IsNullOrWhiteSpace(txtCodAmount.Text) || ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text) <= 0) && dgvLicensePlate.Rows.Count > 1)
                {
                    // This lot rule applies only when the branch config sets isBlockShipmentLot,
                    // the COD box is blank or not positive, and the grid has more than one row.
                    // For example, two boxes with COD 0 are rejected, while one box with COD 0
                    // passes.
                    MessageBox.Show("คอนล็อตจะสามารถส่งได้เฉพาะพัสดุที่มียอด COD เท่านั้น กรุณาปรับจำนวนพัสดุให้เหลือเพียง 1 กล่อง สำหรับพัสดุที่ไม่มียอด COD", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                #endregion

                _log.Info($"SavePrintLicensePlate : ******************************** Start ******************************");
                #region assign data to variable

                // Only the consignment number is trimmed; the other text values are taken as
                // typed.
                string cNo = txtConsignmentNo.Text.Trim();
                string rName = txtReceiverName.Text;
                string postCode = txtPostalCode.Text;
                // A null Tag throws here, and the outer catch only logs it.
                string postId = txtPostalCode.Tag.ToString();
                string delivery_Route = txtDeliveryRoute.Text;
                string lhRoute = txtLinehaulRoute.Text;
                double codAmount = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);

                string accountCode = txtAccountCode.Text;
                string accId = ParseObjectToString(txtAccountCode.Tag);
                string tmpService = txtServiceCode.Text;
                // Commas are removed before parsing, so "12,500" becomes 12500.
                decimal declareValue = ParseUtil.ParseStringToFormatNumberDecimal(ParseObjectToString(txtDeclareValue.Text.Replace(",", "")));
                int createQty;
                // If lblQty is not an integer, createQty stays 0, and the later size check stops
                // the save.
                var isParse = int.TryParse(lblQty.Text, out createQty);

                // The AM checkbox wins over SD; if neither is checked, the service code text box
                // value is used.
                if (chAM.Checked)
                {
                    tmpService = "AM";
                }
                else if (chSD.Checked)
                {
                    tmpService = "SD";
                }

                // estDelDate is set from the final service code, so it must run after the AM/SD
                // override.
                estDelDate = ShipmentService.GetEstimatedDate(tmpService, onTime);

                #endregion

                // If no shipment matches the form Tag, vShipment is null, and the next assignment
                // throws into the catch.
                WinPos.Models.Master.ShipmentModel vShipment = oShipmentList.FirstOrDefault(x => x.consignmentNo == Tag.ToString());
                #region generate ShipmentCollection
                // The totals are zeroed before the package rows are rebuilt below.
                vShipment.surcharge = 0;
                vShipment.paidByRecipient = 0;
                vShipment.vasSurcharge = 0;
                vShipment.totalDiscount = 0;
                vShipment.totalVatAmount = 0;
                vShipment.totalWeight = 0;
                vShipment.codAccountId = accountCode;
                vShipment.codAccountGroup = accId;
                vShipment.codAmount = codAmount;
                vShipment.lhRoute = lhRoute;
                vShipment.deliveryRoute = delivery_Route;
                vShipment.serviceCode = tmpService;
                vShipment.declareValue = (double)declareValue;
                vShipment.shipmentType = _shipmentType;
                // memberId carries the sender phone only for the RKA user type; all other types
                // get an empty string.
                vShipment.memberId = IMPService.UserTypeIsRKA(_userType) ? senderPhone : "";
                // Promotion fields are copied only while a coupon or discount is active. Otherwise
                // they are set to null, so a promotion applied earlier does not stay on the
                // shipment.
                if (isUseCoupon || isUseDiscount)
                {
                    vShipment.PromotionCode = _promotionCode;
                    vShipment.PromotionDiscountAmount = (decimal)txtDiscount.Text.ParseStringToFormatNumberDouble();
                    vShipment.PromotionProfile = _promotionProfile;
                    vShipment.PromotionPurpose = _promotionPurpose;
                    vShipment.PromotionName = _promotionName;
                    vShipment.PromotionExpirationLabel = _promotionExpirationLabel;
                    vShipment.PromotionNote = _promotionNote;
                    vShipment.PromotionPackageType = _packageTypeToIMP;
                }
                else
                {
                    vShipment.PromotionCode = null;
                    vShipment.PromotionDiscountAmount = null;
                    vShipment.PromotionProfile = null;
                    vShipment.PromotionPurpose = null;
                    vShipment.PromotionName = null;
                    vShipment.PromotionExpirationLabel = null;
                    vShipment.PromotionNote = null;
                    vShipment.PromotionPackageType = null;
                }
                
                #endregion

                #region add dgv to PackageDetail

                // A fresh PackageDetail starts Count at zero, so the loop rebuilds the list
                // instead of adding to old items.
                vShipment.PackageDetail = new WinPos.Models.Master.PackageDetail();
                WinPos.Models.Master.PackageDetail packageDetails = new WinPos.Models.Master.PackageDetail();

                var packageCollection = vShipment.PackageDetail;
                // Each grid row becomes the item at index Count, and Count is then incremented, so
                // item indexes follow row order.
                for (int i = 0; i < dgvLicensePlate.Rows.Count; i++)
                {
                    packageCollection.item[packageCollection.Count] = new WinPos.Models.Master.PackageItemDetail();
                    // The Size and DimWt cell descriptions are both mapped to package type codes
                    // by GetPackageTypeBySizeDesc.
                    string packageType = PackageExtension.GetPackageTypeBySizeDesc(dgvLicensePlate["Size", i].Value.ToString());
                    string dimBoxSize = PackageExtension.GetPackageTypeBySizeDesc(dgvLicensePlate["DimWt", i].Value.ToString());
                    // double.Parse uses the current culture. A blank or non-numeric cell throws,
                    // and the whole save ends in the catch.
                    double weight = double.Parse(dgvLicensePlate["Weight", i].Value.ToString());
                    double surcharge = double.Parse(dgvLicensePlate["Surcharge", i].Value.ToString());
                    // ดึงค่าใน DGV PBR, PBF
                    double paidByRecipient = double.Parse(dgvLicensePlate["PBR", i].Value.ToString());
                    double paidByRecipientFee = double.Parse(dgvLicensePlate["PBR_FEE", i].Value.ToString());

                    int width = Int32.Parse(dgvLicensePlate["Width", i].Value.ToString());
                    int length = Int32.Parse(dgvLicensePlate["Length", i].Value.ToString());
                    int height = Int32.Parse(dgvLicensePlate["Height", i].Value.ToString());
                    double chargeableWeight = double.Parse(dgvLicensePlate["ChargeableWeight", i].Value.ToString());

                    // CreatedDate cells are read with the en-US date format, whatever the machine
                    // culture is.
                    IFormatProvider provider = new CultureInfo("en-US").DateTimeFormat;
                    DateTime createdDate = Convert.ToDateTime(dgvLicensePlate["CreatedDate", i].Value, provider);

                    bool status = true;
                    double packageSurcharge = 0.00;
                    // The Packaging cell holds "amount/flag". "20/Y" gives status true and a
                    // packaging surcharge of 20, while "0/N" gives status false and 0. A cell
                    // without '/' throws.
                    string statuses = dgvLicensePlate["Packaging", i].Value.ToString();
                    string[] package_statuses = statuses.Split('/');
                    if (package_statuses[1] == "N")
                    {
                        status = false;
                    }
                    else
                    {
                        packageSurcharge = double.Parse(package_statuses[0]);
                    }
                    double vat = double.Parse(dgvLicensePlate["Vat", i].Value.ToString());
                    double discount = double.Parse(dgvLicensePlate["Disc", i].Value.ToString());
                    string subPackage = dgvLicensePlate["SubPackage", i].Value.ToString();
                    int sumDim = int.Parse(dgvLicensePlate["SumDimension", i].Value.ToString());
                    string samplePkg = dgvLicensePlate["SamplePkg", i].Value.ToString();
                    string priceSchemeId = dgvLicensePlate["PriceSchemeId", i].Value.ToString();
                    bool SamplePackage = false;
                    // Only the exact value "Y" marks a sample package.
                    if (samplePkg == "Y") //default is "N"
                    {
                        SamplePackage = true;
                    }

                    //บวกรวมค่าพาดกล่องไปกับ ค่าธรรมเนียม 
                    packageSurcharge = packageSurcharge + vat;

                    // PackageSurcharge holds the packaging charge plus VAT, so packaging 20 with
                    // VAT 1.4 is stored as 21.4.
                    packageCollection.item[packageCollection.Count].Weight = weight;
                    packageCollection.item[packageCollection.Count].Packaging = status;
                    // With a positive paid-by-recipient fee, the surcharge is PBR minus the fee,
                    // so PBR 100 and fee 15 give 85. Otherwise the grid Surcharge is used.
                    packageCollection.item[packageCollection.Count].Surcharge = (paidByRecipientFee > 0) ? (paidByRecipient - paidByRecipientFee) : surcharge;
                    packageCollection.item[packageCollection.Count].PaidByRecipientFee = paidByRecipientFee;
                    packageCollection.item[packageCollection.Count].PackageSurcharge = packageSurcharge;
                    packageCollection.item[packageCollection.Count].Discount = discount;
                    packageCollection.item[packageCollection.Count].SubPackageType = subPackage;
                    packageCollection.item[packageCollection.Count].SumDimension = sumDim;
                    packageCollection.item[packageCollection.Count].CreatedDate = createdDate;
                    packageCollection.item[packageCollection.Count].SamplePackage = SamplePackage;
                    packageCollection.item[packageCollection.Count].priceSchemeId = priceSchemeId;
                    packageCollection.item[packageCollection.Count].breadth = width;
                    packageCollection.item[packageCollection.Count].length = length;
                    packageCollection.item[packageCollection.Count].height = height;
                    packageCollection.item[packageCollection.Count].ChargeableWeight = chargeableWeight;
                    // Without packaging, both boxSize and DimBoxSize become "PKGCUSTOM" instead of
                    // the mapped size.
                    packageCollection.item[packageCollection.Count].boxSize = (status) ? packageType : "PKGCUSTOM";
                    packageCollection.item[packageCollection.Count].DimBoxSize = (status) ? dimBoxSize : "PKGCUSTOM";

                    packageCollection.Count++;
                }

                // QTY equals the number of grid rows that were added.
                vShipment.QTY = vShipment.PackageDetail.Count;

                #endregion

                // The stopwatch is reset and then times only the loyalty coverage lookup below.
                swGetCustomerLoyalty.Reset();
                swGetCustomerLoyalty.Start();

                // ตรวจสอบกรณี สมาชิก Loyalty มีวงเงินทำประกัน และ Profile Service ต้องเป็น Retail ครอบคลุมวงเงินประกันนั้น
                if (declareValue > 0)
                {
                    // Coverage is fetched only for a positive declared value, and minCoverage is
                    // floored at 2000. A coverage of 1500 gives 2000, and 5000 stays 5000.
                    var coverageMPD = _mobile.GetLoyaltyInsuranceCoverage();
                    vShipment.minCoverage = coverageMPD > 2000 ? coverageMPD : 2000;
                }

                swGetCustomerLoyalty.Stop();

                bool flg = true;

                // The checks run in this order, and each failing branch returns before anything is
                // saved.
                if (createQty == 0)
                {
                    MessageBox.Show("ข้อมูลไม่สมบูรณ์ กรุณาเลือกขนาดพัสดุก่อน");
                    return;
                }
                else if ((flg == true) && (tmpService == ""))
                {
                    MessageBox.Show("ข้อมูลไม่สมบูรณ์ Service ไม่ถูกต้อง");
                    return;
                }
                else if (codAmount > 50000)
                {
                    // The COD limit is inclusive, so 50000 passes and 50000.01 is rejected.
                    flg = false;
                    MessageBox.Show("จำนวนเงิน COD สูงสุดไม่เกิน 50,000 บาท");
                    return;
                }
                else if (declareValue > 100000)
                {
                    // A declared value above 100000 is rejected; exactly 100000 passes.
                    flg = false;
                    MessageBox.Show(string.Format("DECLARE VALUE สูงสุดไม่เกิน {0:#,##0} บาท", 100000));
                    return;
                }
                else if (declareValue > 0 & declareValue <= (decimal)vShipment.minCoverage)
                {
                    // The declared value must be above minCoverage. With a minCoverage of 2000, a
                    // value of 2000 is rejected, and the message asks for 2001 or more.
                    flg = false;
                    MessageBox.Show("DECLARE VALUE จะต้องระบุ " + (vShipment.minCoverage + 1).ToString("#,##0") + " บาท ขึ้นไป");
                    return;
                }
                else if (accountCode.Length > 0)
                {
                    // With COD, an account code starting with "C" must be 11 characters and one
                    // starting with "A" must be 12. Codes with any other first letter pass, and
                    // with no COD any non-empty code passes.
                    if (
                        ((codAmount > 0) & (accountCode.Length != 11) && (accountCode.Substring(0, 1) == "C")) |
                        ((codAmount > 0) & (accountCode.Length != 12) & (accountCode.Substring(0, 1) == "A"))
                        )
                    {
                        flg = false;
                        MessageBox.Show("กรุณาระบุ A/C [" + accountCode + "]");
                        return;
                    }
                }
                else if (((codAmount > 0) & accountCode.Length != 11))
                {
                    // This branch is reached only with an empty account code, so any positive COD
                    // fails here because the length is 0.
                    flg = false;
                    MessageBox.Show("กรุณาระบุ A/C [" + accountCode + "]");
                    if ((codAmount == 0) & (accountCode != string.Empty)) accountCode = string.Empty;
                    return;
                }

                if ((codAmount == 0) & (accountCode != string.Empty)) accountCode = string.Empty;

                #region SAVE TO API
                if (flg == true)
                {
                    // The shipment goes to the API only after all checks have passed.
                    SaveToAPI(vShipment);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are written to the log with full exception text, and no message is shown
                // to the user.
                _log.Error($"SavePrintLicensePlate Error : {ex.ToString()}");
            }
        }

        /// <summary>
        /// Returns true without a remote call when no promotion is active. The promotion code is
        /// sent as CouponCode for "IMP-Coupon" or as DiscountCode for "IMP-Discount"; any other
        /// profile sends both as null.
        /// </summary>
        private bool CheckCouponAndDiscount(WinPos.Models.Master.ShipmentModel vShipment)
        {
            try
            {
                if (isUseCoupon || isUseDiscount)
                {
                    // Weight and Amount are taken from vShipment's totalChargeableWeight and
                    // surcharge as they are at call time.
                    BaseResponse<POSIsValidCouponResponse> results = IMPService.IsValidCoupon(new POSIsValidCouponRequest
                    {
                        SenderMobile = senderPhone,
                        CouponCode = _promotionProfile == "IMP-Coupon" ? _promotionCode : null,
                        DiscountCode = _promotionProfile == "IMP-Discount" ? _promotionCode : null,
                        PackageType = _packageTypeToIMP,
                        BranchId = oProfile.branchId,
                        Weight = (decimal)vShipment.totalChargeableWeight,
                        FromPostalCode = oProfile.postalCode,
                        ToPostalCode = (txtPostalCode.Text),
                        UserType = _userType,
                        Amount = (decimal)vShipment.surcharge,
                        CreatedDate = _createdDateToIMP
                    });

                    // A null response gives a general warning and a false result.
                    if (results == null)
                    {
                        MessageBox.Show("ไม่สามารถใช้คูปองได้", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // A missing Result, or IsValid set to false, shows the server's
                    // ResponseDescription and rejects the promotion.
                    if (!(results?.Result?.IsValid ?? false))
                    {
                        MessageBox.Show(results.ResponseDescription, "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions go up to the caller instead of being handled here.
                throw ex;
            }
        }

        #endregion
    }
}
