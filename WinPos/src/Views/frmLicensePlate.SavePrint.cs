/*
 * Builds one shipment from the license-plate form and hands it to SaveToAPI, and checks an active
 * coupon or discount with the IMP service. SavePrintLicensePlate finds the shipment in
 * Master.oShipmentList whose consignment number equals the form's Tag, resets its totals, and
 * copies in the form fields and promotion state. It then rebuilds its package detail from the grid
 * rows, looks up loyalty insurance coverage when a declared value is given, and validates.
 * CheckCouponAndDiscount reads the same promotion fields and flags (isUseCoupon, isUseDiscount,
 * _promotionProfile, _promotionCode) and returns false with a warning when the service rejects
 * them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static WinPos.Models.Master;
using WinPos.Services.Base;
using WinPos.Views;
using WinPos.Models;
using WinPos.Common;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Services.IMPSystem;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Any exception here, such as a bad number in a grid cell or a missing shipment, is caught
        /// at the end and only logged, so nothing is saved and the user gets no message.
        /// </summary>
        private void SavePrintLicensePlate()
        {
            try
            {
                // When the branch blocks shipment lots, a shipment whose COD is blank or parses to
                // zero or less may have only one grid row. More rows show a warning and return
                // before any shipment field is touched.
                if (Master.oMasterData.branchConfig.isBlockShipmentLot)
                {
                    string codAmountTxt = txtCodAmount.Text;
                    if (string.IsNullOrWhiteSpace(codAmountTxt) || ParseUtil.ParseStringToFormatNumberDouble(codAmountTxt) <= 0d)
                    {
                        if (dgvLicensePlate.Rows.Count > 1)
                        {
                            MessageBox.Show("คอนล็อตจะสามารถส่งได้เฉพาะพัสดุที่มียอด COD เท่านั้น กรุณาปรับจำนวนพัสดุให้เหลือเพียง 1 กล่อง สำหรับพัสดุที่ไม่มียอด COD", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

                _log.Info("SavePrintLicensePlate : ******************************** Start ******************************");

                var consignmentNo = txtConsignmentNo.Text.Trim();
                var receiverName = txtReceiverName.Text;
                var postalCode = txtPostalCode.Text;
                var postalCodeTag = txtPostalCode.Tag.ToString();
                var deliveryRoute = txtDeliveryRoute.Text;
                var lhRoute = txtLinehaulRoute.Text;
                var codAmount = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
                var accountCode = txtAccountCode.Text;
                var accountGroup = ParseUtil.ParseObjectToString(txtAccountCode.Tag);
                var isInsurance = string.Empty;
                // Commas are stripped before parsing, so "1,500" becomes 1500.
                decimal declareValue = ParseUtil.ParseStringToFormatNumberDecimal(ParseUtil.ParseObjectToString(txtDeclareValue.Text.Replace(",", string.Empty)));
                var serviceCode = txtServiceCode.Text;

                // AM wins over SD. If neither box is checked, the code typed in txtServiceCode is
                // kept.
                if (chAM.Checked == true)
                    serviceCode = "AM";
                else if (chSD.Checked == true)
                    serviceCode = "SD";

                // ltNumber is 0 when lblQty is not an integer, and the validation below then
                // rejects the save.
                var isLtNumber = Int32.TryParse(lblQty.Text, out int ltNumber);

                estDelDate = ShipmentService.GetEstimatedDate(serviceCode, onTime);

                // FirstOrDefault gives null when no consignment matches the Tag, and the next line
                // then throws into the outer catch.
                var _shipment = Master.oShipmentList.FirstOrDefault(x => x.consignmentNo == this.Tag.ToString());
                // These resets and assignments run before validation, so a rejected save still
                // leaves them on the shipment.
                _shipment.surcharge = 0;
                _shipment.paidByRecipient = 0;
                _shipment.vasSurcharge = 0;
                _shipment.totalDiscount = 0;
                _shipment.totalVatAmount = 0;
                _shipment.totalWeight = 0;
                _shipment.codAccountId = accountCode;
                _shipment.codAccountGroup = accountGroup;
                _shipment.codAmount = codAmount;
                _shipment.lhRoute = lhRoute;
                _shipment.deliveryRoute = deliveryRoute;
                _shipment.serviceCode = serviceCode;
                _shipment.declareValue = Convert.ToDouble(declareValue);
                _shipment.shipmentType = _shipmentType;

                // Promotion fields are copied only while a coupon or discount is active. Otherwise
                // they are nulled so an earlier promotion is not carried over.
                if (isUseCoupon || isUseDiscount)
                {
                    _shipment.PromotionCode = _promotionCode;
                    // txtDiscount is parsed as a double and then cast to decimal.
                    _shipment.PromotionDiscountAmount = (decimal)ParseUtil.ParseStringToFormatNumberDouble(txtDiscount.Text);
                    _shipment.PromotionProfile = _promotionProfile;
                    _shipment.PromotionPurpose = _promotionPurpose;
                    _shipment.PromotionName = _promotionName;
                    _shipment.PromotionExpirationLabel = _promotionExpirationLabel;
                    _shipment.PromotionNote = _promotionNote;
                }
                else
                {
                    _shipment.PromotionCode = null;
                    _shipment.PromotionDiscountAmount = null;
                    _shipment.PromotionProfile = null;
                    _shipment.PromotionPurpose = null;
                    _shipment.PromotionName = null;
                    _shipment.PromotionExpirationLabel = null;
                    _shipment.PromotionNote = null;
                }

                //Manage Package Detail
                _shipment.PackageDetail = new PackageDetail();
                var dt = _shipment.PackageDetail;
                for (int i = 0; i < dgvLicensePlate.Rows.Count; i++)
                {
                    dt.item[dt.Count] = new PackageItemDetail();
                    var pkgType = dgvLicensePlate["Size", i].Value.ToString().GetPackageTypeBySizeDesc();
                    var pkgTypeDim = dgvLicensePlate["DimWt", i].Value.ToString().GetPackageTypeBySizeDesc();
                    // double.Parse uses the current culture and throws on a blank or non-numeric
                    // cell, which aborts the whole save.
                    double pkgWeight = double.Parse(dgvLicensePlate["Weight", i].Value.ToString());
                    double pkgSurcharge = double.Parse(dgvLicensePlate["Surcharge", i].Value.ToString());
                    double vasSurcharge = double.Parse(dgvLicensePlate["PBR", i].Value.ToString());
                    var pbrFee = double.Parse(dgvLicensePlate["PBR_FEE", i].Value.ToString());
                    // CreatedDate is read with the en-US date format, month before day, whatever
                    // the machine's culture is.
                    var bus = new CultureInfo("en-US").DateTimeFormat;
                    var pkgDate = Convert.ToDateTime(dgvLicensePlate["CreatedDate", i].Value, bus);
                    var isPackage = true;
                    double pkgPackagingSurcharge = 0.00;

                    //Vas - Packaging
                    var vasPackaging = dgvLicensePlate["Packaging", i].Value.ToString();
                    // The Packaging cell holds "amount/flag". "20/Y" gives Packaging true with a
                    // surcharge of 20, and "0/N" gives Packaging false with 0. A value without '/'
                    // throws.
                    var vasPackagingArr = vasPackaging.Split('/');
                    if (vasPackagingArr[1] == "N")
                        isPackage = false;
                    else
                        pkgPackagingSurcharge = double.Parse(vasPackagingArr[0]);

                    double pkgVatAmount = double.Parse(dgvLicensePlate["Vat", i].Value.ToString());
                    double pkgDisc = double.Parse(dgvLicensePlate["Disc", i].Value.ToString());
                    var pkgCount = dgvLicensePlate["SubPackage", i].Value.ToString();
                    int pkgSumDim = int.Parse(dgvLicensePlate["SumDimension", i].Value.ToString());
                    var pkgSmType = dgvLicensePlate["SamplePkg", i].Value.ToString();
                    var priceSchemeId = dgvLicensePlate["PriceSchemeId", i].Value.ToString();
                    var isSmType = false;
                    if (pkgSmType == "Y")
                        isSmType = true;

                    // VAT is added into the packaging surcharge, for example packaging 20 plus VAT
                    // 1.4 stores 21.4.
                    pkgPackagingSurcharge += pkgVatAmount;

                    dt.item[dt.Count].boxSize = pkgType;
                    dt.item[dt.Count].Weight = pkgWeight;
                    dt.item[dt.Count].DimBoxSize = pkgTypeDim;
                    dt.item[dt.Count].Packaging = isPackage;
                    // With a paid-by-recipient fee, Surcharge is the PBR column minus the fee: PBR
                    // 60 and fee 10 give 50. Without a fee, the Surcharge column is used.
                    dt.item[dt.Count].Surcharge = (pbrFee > 0 ? (vasSurcharge - pbrFee) : pkgSurcharge);
                    dt.item[dt.Count].PaidByRecipientFee = pbrFee;
                    dt.item[dt.Count].PackageSurcharge = pkgPackagingSurcharge;
                    dt.item[dt.Count].Discount = pkgDisc;
                    dt.item[dt.Count].SubPackageType = pkgCount;
                    dt.item[dt.Count].SumDimension = pkgSumDim;
                    dt.item[dt.Count].CreatedDate = pkgDate;
                    dt.item[dt.Count].SamplePackage = isSmType;

                    dt.item[dt.Count].priceSchemeId = priceSchemeId;

                    dt.Count = dt.Count + 1;
                }

                // QTY equals the number of grid rows copied above.
                _shipment.QTY = _shipment.PackageDetail.Count;

                // The stopwatch times only the loyalty coverage lookup.
                swGetCustomerLoyalty.Reset();
                swGetCustomerLoyalty.Start();

                if (declareValue > 0)
                {
                    // minCoverage is at least 2000: a loyalty coverage of 1500 gives 2000, and
                    // 3000 gives 3000. When the declared value is 0, minCoverage is left as it
                    // was.
                    double _loyaltyCoverage = _mobile.GetLoyaltyInsuranceCoverage();
                    _shipment.minCoverage = _loyaltyCoverage > 2000d ? _loyaltyCoverage : 2000d;
                }

                swGetCustomerLoyalty.Stop();

                var okCheckVal = true;
                // The checks run in order, and the first one that fails shows its message and
                // returns without saving.
                if (ltNumber == 0)
                {
                    MessageBox.Show("ข้อมูลไม่สมบูรณ์ กรุณาเลือกขนาดพัสดุก่อน");
                    return;
                }
                else if (okCheckVal == true && serviceCode == "")
                {
                    MessageBox.Show("ข้อมูลไม่สมบูรณ์ Service ไม่ถูกต้อง");
                    return;
                }
                else if (codAmount > 50000)
                {
                    okCheckVal = false;
                    MessageBox.Show("จำนวนเงิน COD สูงสุดไม่เกิน 50,000 บาท");
                    return;
                }
                else if (declareValue > 100000m)
                {
                    okCheckVal = false;
                    MessageBox.Show(string.Format("DECLARE VALUE สูงสุดไม่เกิน {0:#,##0} บาท", 100000m));
                    return;
                }
                else if (declareValue > 0 & declareValue <= (decimal)_shipment.minCoverage)
                {
                    okCheckVal = false;
                    MessageBox.Show("DECLARE VALUE จะต้องระบุ " + (_shipment.minCoverage + 1d).ToString("#,##0") + " บาท ขึ้นไป");
                    return;
                }
                else if (accountCode.Length > 0)
                {
                    // With COD, an account starting with "C" must be 11 characters long and one
                    // starting with "A" must be 12. Any other first letter passes this check.
                    if ((codAmount > 0 && accountCode.Length != 11 && accountCode.Substring(0, 1) == "C") |
                        (codAmount > 0 && accountCode.Length != 12 && accountCode.Substring(0, 1) == "A"))
                    {
                        okCheckVal = false;
                        MessageBox.Show("กรุณาระบุ A/C [" + accountCode + "]");
                        return;
                    }
                }
                else if (codAmount > 0 && accountCode.Length != 11)
                {
                    okCheckVal = false;
                    MessageBox.Show("กรุณาระบุ A/C [" + accountCode + "]");
                    if (codAmount == 0 && accountCode != string.Empty) accountCode = string.Empty;
                    return;
                }

                if (codAmount == 0 && accountCode != string.Empty) accountCode = string.Empty;

                if (okCheckVal == true)
                {
                    // okCheckVal is still true whenever control reaches here, because every
                    // failing check returns.
                    SaveToAPI(_shipment);
                }
            }
            catch (Exception ex)
            {
                _log.Error("SavePrintLicensePlate Error : " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when no coupon or discount is active or when the service reports it valid.
        /// Otherwise it shows a warning and returns false.
        /// </summary>
        private bool CheckCouponAndDiscount(ShipmentModel vShipment)
        {
            try
            {
                if (isUseCoupon || isUseDiscount)
                {
                    // Only the field matching _promotionProfile gets the code: "IMP-Coupon" fills
                    // CouponCode and "IMP-Discount" fills DiscountCode. Any other profile sends
                    // both as null. Weight and Amount come from the shipment's current totalWeight
                    // and surcharge.
                    var isValidResult = IMPService.IsValidCoupon(new PosServerlessAPI.IMP.Domain.Models.Request.POSIsValidCouponRequest()
                    {
                        SenderMobile = senderPhone,
                        CouponCode = _promotionProfile == "IMP-Coupon" ? _promotionCode : null,
                        DiscountCode = _promotionProfile == "IMP-Discount" ? _promotionCode : null,
                        PackageType = _packageTypeToIMP,
                        BranchId = Master.oProfile.branchId,
                        Weight = (decimal)vShipment.totalWeight,
                        FromPostalCode = Master.oProfile.postalCode,
                        ToPostalCode = this.txtPostalCode.Text,
                        Amount = (decimal)vShipment.surcharge,
                        UserType = IMPService.GetUseTypeIMP(senderPhone.CheckIndividual()),
                        CreatedDate = _createdDateToIMP
                    });
                    // A null response shows a generic warning.
                    if (isValidResult == null)
                    {
                        MessageBox.Show("ไม่สามารถใช้คูปองได้", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // A missing Result or an IsValid that is false or null counts as invalid, and
                    // the service's description is shown, or an empty text when it has none.
                    if (isValidResult?.Result?.IsValid != true)
                    {
                        MessageBox.Show(isValidResult.ResponseDescription ?? "", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are passed on to the caller rather than shown here.
                throw ex;
            }
        }
    }
}
