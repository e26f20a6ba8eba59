/*
 * Validates and saves one shipment entered on the license-plate form, then closes the form with an
 * OK result. The method first rolls up per-package totals and groups packaged items by box size.
 * It prices each group through the PVS price service and builds a list of value-added-service
 * charges from packaging, the form's surcharge boxes, paid-by-recipient, fuel, insurance and COD.
 * It shows a Thai confirmation summary of the charges. Only after the user confirms and the coupon
 * check passes does it map packages and charges into a save request, save the member (when one is
 * set) and the shipment, and replace the matching entries in the shared Master lists. Last, it
 * optionally prints the label and resets per-shipment state.
 */
using Newtonsoft.Json;
using WinPos.Extensions;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WinPos.Const;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Shipment;
using static WinPos.Models.Master;
using WinPos.Models.Package;
using WinPos.Services.SF;
using WinPos.Common;
using WinPos.Services;
using Newtonsoft.Json.Linq;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        /// <summary>
        /// Works in three phases: compute charges from vShipment and the form controls, show them
        /// for confirmation, then persist. Nothing is sent to the API unless QTY is positive, the
        /// dialog returns OK and CheckCouponAndDiscount passes.
        /// </summary>
        private void SaveToAPI(ShipmentModel vShipment)
        {
            _log.Info("SaveToAPI : ******************************** Start ******************************");

            // Both lists start empty so the save loops can append to them, and packageNo can be
            // derived from packageDetail.Count.
            SaveShipmentRq pSip = new SaveShipmentRq()
            {
                packageDetail = new List<SavePackageDetail>(),
                shipmentVas = new List<SaveShipmentVas>()
            };

            ShipmentModel oShip = vShipment;
            string CODMAX_Message = string.Empty;

            // A shipment with zero or negative QTY skips all pricing and saving and only shows the
            // incomplete-data dialog in the else branch.
            if (oShip.QTY > 0)
            {
                // j is reused as the index of the VAS total loop and both save loops, and is reset
                // before each of them.
                int j = 0;

                // vas is filled by writing vas.item[vas.Count] and then incrementing Count, so
                // Count is always the next free slot and also the number of charges built.
                VAS vas = new VAS();
                string pkgType = string.Empty;
                double surPKG = 0;
                // surPKGTotal sums VAT-inclusive packaging charges, while surPKGVat sums only the
                // VAT split out of them; their difference is the net box charge shown in the
                // summary.
                double surPKGTotal = 0;
                double surPKGVat = 0;
                double surPUP = 0;
                double surAM = 0;
                double surPBR = 0;
                double surRSA = 0;
                double surINSUR = 0;
                // surAmt holds the insurance fee plus its VAT, and surVat holds the COD VAT; both
                // are used later to show net figures.
                double surAmt = 0;
                double surCOD = 0;
                double surINSURVat = 0;
                double surVat = 0;
                double surFuel = 0;
                System.Diagnostics.Stopwatch swCalVAS = new System.Diagnostics.Stopwatch();
                System.Diagnostics.Stopwatch swSaveMemberRqust = new System.Diagnostics.Stopwatch();
                System.Diagnostics.Stopwatch swSaveShipment = new System.Diagnostics.Stopwatch();
                System.Diagnostics.Stopwatch swPrintLable = new System.Diagnostics.Stopwatch();

                // Weights are zeroed here because the package loop adds every package's weight
                // onto these totals again.
                oShip.totalWeight = 0;
                oShip.totalChargeableWeight = 0;

                PackageDetail iPkg = oShip.PackageDetail;
                List<PackageQtyModel> dataBox = new List<PackageQtyModel>();

                // Each running total is rounded to two decimals after every addition, by
                // formatting with N2 and parsing back.
                for (int c = 0; c <= iPkg.Count - 1; c++)
                {
                    vShipment.surcharge = double.Parse((vShipment.surcharge + iPkg.item[c].Surcharge).ToString("N2"));
                    vShipment.totalDiscount = double.Parse((vShipment.totalDiscount + iPkg.item[c].Discount).ToString("N2"));
                    vShipment.totalWeight = double.Parse((vShipment.totalWeight + iPkg.item[c].Weight).ToString("N2"));
                    vShipment.totalChargeableWeight = double.Parse((vShipment.totalChargeableWeight + iPkg.item[c].ChargeableWeight).ToString("N2"));


                    PackageItemDetail pkgDetail = iPkg.item[c];
                    // Only packages flagged for packaging are grouped, keyed by boxSize. A new
                    // group stores the dimensions and weight of its first package, and later
                    // packages of the same size only raise Qty.
                    if (pkgDetail.Packaging)
                    {
                        var existingPackage = dataBox.Where(w => w.PackageType == pkgDetail.boxSize).FirstOrDefault();
                        if (existingPackage == null)
                        {
                            dataBox.Add(new PackageQtyModel
                            {
                                PackageType = pkgDetail.boxSize,
                                Qty = 1,
                                Width = pkgDetail.breadth,
                                Length = pkgDetail.length,
                                Height = pkgDetail.height,
                                Weight = pkgDetail.Weight
                            });
                        }
                        else
                        {
                            existingPackage.Qty += 1;
                        }
                    }

                }
                swCalVAS.Start();
                _log.Info("Calculate VAS for Packaging : ******************************** Start ******************************");
                // Each box-size group gives one packaging charge line, priced once and multiplied
                // by the group's quantity.
                foreach (var item in dataBox)
                {
                    int qty = item.Qty;

                    pkgType = item.PackageType;
                    surPKG = 0;
                    // sf is filled by RetrieveSurchargePackagingByPVS through ref and decides
                    // below whether VAT is split out of the charge.
                    var sf = 0;
                    var pkgVat = 0D;
                    double pkgAmount;

                    // The price request uses the weight and dimensions stored for the group, that
                    // is, those of the group's first package.
                    var pricePVS = PrepareDataPrice(item.Weight, item.Width, item.Length, item.Height, pkgType, true); var price = SFService.GetPricePVS(pricePVS);
                    // _userType is overwritten on every group, so after the loop it holds the
                    // value from the last group priced.
                    _userType = price?.UserType ?? string.Empty;

                    surPKG = PackageExtension.RetrieveSurchargePackagingByPVS(pkgType, ref sf, (double)(price.Packaging ?? 0M));
                    // Example: a unit packaging charge of 25 with Qty 2 gives surPKGFinal 50.
                    var surPKGFinal = surPKG * qty;

                    if (sf > 0)
                    {
                        // The charge is treated as VAT-inclusive at 7%: VAT = total × 7 / 107,
                        // rounded away from zero. Example: 50 gives VAT 3.27 and a net amount of
                        // 46.73.
                        pkgVat = double.Parse((Math.Round(surPKGFinal * 7 / 107, 2, MidpointRounding.AwayFromZero)).ToString("N2"));
                        pkgAmount = double.Parse((surPKGFinal - pkgVat).ToString("N2"));

                        surPKGVat += pkgVat;
                    }
                    else
                    {
                        // Without sf the whole charge is the net amount and pkgVat stays 0.
                        pkgAmount = double.Parse(surPKGFinal.ToString("N2"));
                    }


                    // The charge code is the box size itself, so the later save loop falls into
                    // the default case and describes it with "@ qty".
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = pkgType;
                    vas.item[vas.Count].QTY = qty;
                    vas.item[vas.Count].Amount = pkgAmount;
                    vas.item[vas.Count].VatAmount = pkgVat;
                    vas.Count = vas.Count + 1;

                    surPKGTotal += surPKGFinal;
                }
                swCalVAS.Stop();
                _log.Info("Calculate VAS for Packaging : ******************************** End ******************************");

                surPUP = Convert.ToDouble(txtSurPUP.Text);
                if (surPUP > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "SVPUP";
                    vas.item[vas.Count].QTY = oShip.QTY;
                    vas.item[vas.Count].Amount = surPUP;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }

                surAM = Convert.ToDouble(txtSurAM.Text);
                if (surAM > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "SVAM";
                    vas.item[vas.Count].QTY = oShip.QTY;
                    vas.item[vas.Count].Amount = surAM;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }

                // The remote-area charge is stored under the code RAS, which the save loop
                // describes without a quantity suffix.
                surRSA = Convert.ToDouble(txtSurRSA.Text);
                if (surRSA > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "RAS";
                    vas.item[vas.Count].QTY = oShip.QTY;
                    vas.item[vas.Count].Amount = surRSA;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }

                // The paid-by-recipient line is built only when the PBR box is checked and the
                // summed per-package fee is above zero.
                if (chPBR.Checked)
                {
                    surPBR = Convert.ToDouble(oShip.PackageDetail?.item?.Sum(s => s?.PaidByRecipientFee) ?? 0);
                    // Per package, the surcharge plus the paid-by-recipient fee is summed and kept
                    // in Remark. The save loop uses it in the PBR description.
                    double sumSurchargePackageOther = Convert.ToDouble(oShip.PackageDetail?.item?.Sum(s => (s?.Surcharge) + (s?.PaidByRecipientFee)));

                    if (surPBR > 0)
                    {
                        vas.item[vas.Count] = new VasItem();
                        vas.item[vas.Count].Code = "PBR";
                        vas.item[vas.Count].QTY = oShip.QTY;
                        vas.item[vas.Count].Amount = surPBR;
                        vas.item[vas.Count].VatAmount = 0;
                        vas.item[vas.Count].Remark = sumSurchargePackageOther.ToString();
                        vas.Count = vas.Count + 1;
                    }

                }

                surFuel = Convert.ToDouble(txtFuelCost.Text);
                if (surFuel > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "FUEL";
                    vas.item[vas.Count].QTY = oShip.QTY;
                    vas.item[vas.Count].Amount = surFuel;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }

                // When the product item has no English description, the insurance line's remark
                // falls back to "Others".
                string GoodsDescEn = ShipmentExtension.GetProductItemDescEn(vShipment.productItemId);
                string productItemId = string.IsNullOrWhiteSpace(GoodsDescEn) ? "Others" : GoodsDescEn;

                // Both branches add exactly one INSUR line, so the charge list always holds an
                // insurance entry, with zero amounts when nothing is declared.
                if (oShip.declareValue > 0)
                {
                    double vatINSUR = 0;

                    pkgType = "INSUR";
                    // The fee comes from the ECS price returned by PVS, and the matching VAT is
                    // returned through vatINSUR.
                    surINSUR = InsuranceExtension.CalculateExtraCareServiceFeeForPVS((double)(GetPriceCODandInsuranceFromPVS()?.ECS ?? 0M), ref vatINSUR);


                    vas.item[vas.Count] = new VasItem()
                    {
                        Code = pkgType,
                        QTY = 1,
                        Amount = surINSUR,
                        VatAmount = vatINSUR,
                        Remark = productItemId
                    };

                    vas.Count = vas.Count + 1;
                    // Example: a fee of 50 with VAT 3.50 gives surAmt 53.50. The summary later
                    // subtracts the INSUR VAT again and shows 50.
                    surAmt = surINSUR + vatINSUR;
                }
                else
                {
                    pkgType = "INSUR";
                    vas.item[vas.Count] = new VasItem()
                    {
                        Code = pkgType,
                        QTY = 1,
                        Amount = 0,
                        VatAmount = 0,
                        Remark = productItemId
                    };

                    vas.Count = vas.Count + 1;
                }
                // surCODPercentage keeps the PVS COD rate so it can replace the COD surcharge
                // percentage in the request when the CODPercentageFromPVS feature is active.
                double surCODPercentage = 0;
                if (oShip.codAmount > 0)
                {
                    double vatCOD = 0;

                    // isCodP picks the code CODP instead of COD. CODP lines are left out of the
                    // VAS totals below and get a percentage remark when saved.
                    pkgType = isCodP ? "CODP" : "COD";

                    // SetCODSurcharge is called before the PVS COD and insurance prices are read.
                    SetCODSurcharge();

                    var rateFromPVS = GetPriceCODandInsuranceFromPVS();
                    surCODPercentage = (double)(rateFromPVS.Rate ?? 0M);

                    surCOD = CODExtension.CODSurchargeByPVS((double)(rateFromPVS.COD ?? 0M), ref vatCOD);

                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = pkgType;
                    vas.item[vas.Count].QTY = 1;
                    vas.item[vas.Count].Amount = surCOD;
                    vas.item[vas.Count].VatAmount = vatCOD;

                    // surVat collects only the COD VAT. It is subtracted from the COD limit box to
                    // give the COD fee shown in the summary.
                    surVat = surVat + vatCOD;

                    vas.Count = vas.Count + 1;
                }
                oShip.VAS = vas;

                // vasSurcharge is rebuilt from zero, but each charge's VAT is added onto whatever
                // totalVatAmount already holds.
                oShip.vasSurcharge = 0;
                for (j = 0; j <= oShip.VAS.Count - 1; j++)
                {
                    var code = oShip.VAS.item[j].Code.ToUpper();
                    // CODP lines are excluded from both vasSurcharge and totalVatAmount. Every
                    // other code, including a zero INSUR line, is summed with two-decimal
                    // rounding.
                    if (code != "CODP")
                    {
                        double vasVat = double.Parse(oShip.VAS.item[j].VatAmount.ToString("N2"));
                        oShip.vasSurcharge = double.Parse((oShip.vasSurcharge + oShip.VAS.item[j].Amount).ToString("N2"));
                        oShip.totalVatAmount = double.Parse((oShip.totalVatAmount + vasVat).ToString("N2"));

                        // The rounded INSUR VAT is collected separately so the summary can show
                        // the insurance fee without VAT.
                        if (code == "INSUR") surINSURVat += vasVat;
                    }

                }

                string Message2 = string.Empty;
                // The summary starts with the piece count and total weight in kilograms and then
                // gains one Thai line per non-zero charge.
                Message2 = String.Format("สินค้าทั้งหมด จำนวน {0} ชิ้น (กล่อง)" + Environment.NewLine + "น้ำหนักรวม {1} กก.",
                oShip.QTY,
                oShip.totalWeight.ToString("###0.#0"));

                double surchargeMessage = oShip.surcharge;
                if (surchargeMessage > 0)
                {
                    // With paid-by-recipient active, the transport line shows 0 because that
                    // charge is shown in the amount collected from the recipient instead.
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าบริการขนส่ง {1} บาท",
                    Message2,
                    (surPBR > 0 ? 0 : surchargeMessage).ToString("###0.#0"));
                }

                double disCounted = oShip.totalDiscount;
                double promotioned = (double)(oShip.PromotionDiscountAmount ?? 0M);
                // The old discount and promotion lines are listed only when there is no
                // paid-by-recipient charge.
                if (surPBR <= 0)
                {
                    if (disCounted > 0)
                    {
                        Message2 = String.Format("{0}" + Environment.NewLine + "ส่วนลดเก่า {1} บาท",
                        Message2,
                         disCounted.ToString("###0.#0"));
                    }

                    if (promotioned > 0)
                    {
                        Message2 = String.Format("{0}" + Environment.NewLine + "ส่วนลด {1} บาท",
                        Message2,
                         promotioned.ToString("###0.#0"));
                    }
                }

                double surchargeCOD = 0;
                if (oShip.codAmount > 0)
                {
                    // Example: a COD box value of 53.50 and COD VAT of 3.50 give a displayed COD
                    // fee of 50. When the box value is zero, the fee shows as 0.
                    double limitCodAmt = ParseUtil.ParseStringToFormatNumberDouble(txtSurCOD.Text);
                    if (limitCodAmt > 0)
                        surchargeCOD = limitCodAmt - surVat;

                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าธรรมเนียมเก็บเงินปลายทาง {1} บาท",
                     Message2,
                     surchargeCOD.ToString("###0.#0"));
                }

                // Net box charge = VAT-inclusive packaging total minus the VAT split from it.
                double surchargeTotal = surPKGTotal - surPKGVat;
                if (surchargeTotal > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าบริการกล่อง {1} บาท",
                    Message2,
                    surchargeTotal.ToString("###0.#0"));
                }

                if (surPUP > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าบริการรับสินค้านอกสถานที่ {1} บาท",
                    Message2,
                    surPUP.ToString("###0.#0"));
                }

                if (surAM > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าบริการส่งสินค้าก่อนเที่ยง {1} บาท",
                     Message2,
                     surAM.ToString("###0.#0"));
                }

                if (surRSA > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าบริการนำส่งสินพื้นที่ห่างไกล {1} บาท",
                    Message2,
                    surRSA.ToString("###0.#0"));
                }

                // surAmt is zero when nothing is declared, so the insurance line is then skipped.
                double surchargeINSUR = surAmt - surINSURVat;
                if (surchargeINSUR > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าธรรมเนียมประกันสินค้า {1} บาท",
                    Message2,
                    surchargeINSUR.ToString("###0.#0"));
                }

                if (surFuel > 0)
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + "ค่าน้ำมันส่วนเพิ่ม {1} บาท",
                    Message2,
                    surFuel.ToString("###0.#0"));
                }

                double amount = 0;
                double surchargePAID = 0;

                // surcharge sums the net charges shown above. Paid-by-recipient is not part of it.
                var surcharge = surchargeMessage + surchargeCOD + surchargeINSUR + surchargeTotal + surRSA + surFuel + surPUP + surAM;
                var vat = oShip.totalVatAmount;
                // With paid-by-recipient, the recipient is charged transport plus PBR, remote-area
                // and fuel fees, and the service total is shown as 0. amount stays 0 for the
                // grand-total line.
                if (surPBR > 0)
                {
                    surchargePAID = surPBR + surchargeMessage + surRSA + surFuel;
                    Message2 = String.Format("{0}" + Environment.NewLine + Environment.NewLine + "เก็บเงินจากผู้รับ {1} บาท" + Environment.NewLine,
                        Message2,
                        surchargePAID.ToString("###0.#0"));

                    Message2 = String.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการ {1} บาท",
                        Message2,
                        0.ToString("###0.#0"));
                }
                else
                {
                    Message2 = String.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการ {1} บาท",
                    Message2,
                    surcharge.ToString("###0.#0"));

                    if (vat > 0)
                    {
                        Message2 = String.Format("{0}" + Environment.NewLine + "ภาษีมูลค่าเพิ่ม 7%  {1} บาท",
                        Message2,
                        vat.ToString("###0.#0"));
                    }

                    // Example: surcharge 100, VAT 7, discount 10 and promotion 5 give a shown
                    // grand total of 92.
                    amount = surcharge + vat - disCounted - promotioned;
                }
                Message2 = String.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการทั้งสิ้น {1} บาท" + Environment.NewLine,
                    Message2,
                    amount.ToString("###0.#0"));
                // After display, amount is recomputed without subtracting the promotion, and even
                // in the paid-by-recipient case. This is the figure carried into the saved
                // milestone.
                amount = surcharge + vat - disCounted;

                // Cancel leaves the form open with nothing saved. OK continues to the coupon check
                // and the API calls.
                if (MessageBox.Show(Message2, "ยืนยัน", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    #region Check CouponCode/Discount
                    // A failed coupon or discount check ends the method before any request is
                    // built or sent.
                    if (!CheckCouponAndDiscount(vShipment)) { return; }

                    #endregion

                    j = 0;
                    for (j = 0; j <= oShip.PackageDetail.Count - 1; j++)
                    {
                        PackageItemDetail iPkgDetail = oShip.PackageDetail.item[j];
                        SavePackageDetail oPkgDetail = new SavePackageDetail();

                        oPkgDetail.consignmentNo = txtConsignmentNo.Text;
                        oPkgDetail.dimWeight = iPkgDetail.DimBoxSize;
                        oPkgDetail.discount = iPkgDetail.Discount;
                        // packageNo is 1-based and follows list order because packageDetail grows
                        // by one per iteration. The same number is written back onto the
                        // shipment's own package item.
                        oPkgDetail.packageNo = (pSip.packageDetail.Count + 1);
                        oShip.PackageDetail.item[j].packageNo = (pSip.packageDetail.Count + 1);
                        oPkgDetail.packageSurcharge = iPkgDetail.PackageSurcharge;
                        oPkgDetail.packageType = iPkgDetail.boxSize;
                        oPkgDetail.packaging = iPkgDetail.Packaging;
                        oPkgDetail.surcharge = iPkgDetail.Surcharge;
                        oPkgDetail.paidByRecipientFee = iPkgDetail.PaidByRecipientFee;
                        oPkgDetail.totalVat = iPkgDetail.vat;
                        oPkgDetail.weight = iPkgDetail.Weight;
                        oPkgDetail.priceSchemeId = iPkgDetail.priceSchemeId;
                        oPkgDetail.breadth = iPkgDetail.breadth;
                        oPkgDetail.length = iPkgDetail.length;
                        oPkgDetail.height = iPkgDetail.height;
                        oPkgDetail.chargeableWeight = iPkgDetail.ChargeableWeight;

                        // Each Tag must hold a bool for these casts. When it is true, an empty
                        // string is sent instead of the box text.
                        oPkgDetail.GoodsProductName = !((bool)(txtGoodsProductName.Tag)) ? this.txtGoodsProductName.Text : string.Empty;
                        oPkgDetail.GoodsType = this.cboGoodsType.Text ;
                        oPkgDetail.GoodsTypeDetail = !((bool)(txtGoodsTypeDetail.Tag)) ? this.txtGoodsTypeDetail.Text : string.Empty;
                        // The same goods details from the form are copied onto every package of
                        // the shipment.
                        oPkgDetail.GoodsQty = ParseUtil.ParseStringToFormatNumberIntegerHaveCommaAndNullable(this.txtGoodsQTY.Text);
                        oPkgDetail.GoodsUnit = this.cboGoodsUnit.Text ?? string.Empty;
                        oPkgDetail.GoodsColor = this.txtGoodsColor.Text ;
                        oPkgDetail.GoodsProductPrice = this.txtGoodsProductPrice.Text ;

                        pSip.packageDetail.Add(oPkgDetail);
                    }

                    j = 0;
                    // Every charge line, including zero-amount INSUR and CODP lines, is sent as a
                    // shipment VAS row.
                    for (j = 0; j <= oShip.VAS.Count - 1; j++)
                    {
                        string remark = string.Empty;
                        string vasDesc = string.Empty;

                        VasItem iVas = oShip.VAS.item[j];
                        SaveShipmentVas oVas = new SaveShipmentVas();

                        oVas.consignmentNo = txtConsignmentNo.Text;
                        oVas.qty = iVas.QTY;
                        oVas.vasId = iVas.Code;
                        // The description comes from master VAS data matched by code and is null
                        // when no entry matches.
                        string vasDescription = Models.Master.oMasterData.vas.FirstOrDefault(x => x.vasId == iVas.Code)?.vasDescription;
                        switch (iVas.Code)
                        {
                            case "COD":
                                vasDesc = $"{vasDescription} (COD : {oShip.codAmount.ToString()})";
                                break;
                            case "CODP":
                                vasDesc = $"{vasDescription} (CODP : {oShip.codAmount.ToString()})";
                                // CODP records the member's surcharge as a percentage remark, for
                                // example 3 becomes "3.00%".
                                remark = Models.Master.oMember.Surcharge.ToString("#,##0.00") + "%";
                                break;
                            case "PBR":
                                vasDesc = $"Paid by Recipient (PBR : {iVas.Remark})";
                                // PBR always records a fixed 10.00% remark and uses the
                                // per-package sum kept in Remark in its description.
                                remark = 10.ToString("#,##0.00") + "%";
                                break;
                            case "INSUR":
                                vasDesc = $"{vasDescription} (ECS : {oShip.declareValue.ToString()})";
                                remark = iVas.Remark;
                                break;
                            case "FUEL":
                                vasDesc = vasDescription;
                                // The fuel remark is the fuel price from the current fuel charge
                                // setting.
                                remark = $"{FuelCommon._fuelChargeSetting.FuelPrice.ToString()}";
                                break;
                            case "RAS":
                                vasDesc = vasDescription;
                                break;
                            default:
                                // Packaging, pickup, morning and other codes are described with
                                // their quantity, for example "description @ 2".
                                vasDesc = $"{vasDescription} @ {iVas.QTY.ToString()}";
                                break;                                
                        }

                        oVas.vasDesc = vasDesc;
                        oVas.amount = iVas.Amount;
                        oVas.vatAmount = iVas.VatAmount;
                        oVas.remark = remark;

                        pSip.shipmentVas.Add(oVas);
                    }

                    pSip.shipment = new SaveShipment();
                    pSip.branchId = Models.Master.oProfile.branchId;
                    pSip.shipment.consignmentNo = txtConsignmentNo.Text;
                    pSip.shipment.qty = oShip.QTY;
                    pSip.shipment.weight = oShip.totalWeight;
                    // Paid-by-recipient shipments send zero transport and VAS surcharges, while
                    // VAT and the VAS rows are still sent.
                    pSip.shipment.surcharge = chPBR.Checked ? 0 : oShip.surcharge;
                    pSip.shipment.vasSurcharge = chPBR.Checked ? 0 : oShip.vasSurcharge;
                    pSip.shipment.totalVat = oShip.totalVatAmount;
                    pSip.shipment.serviceCode = oShip.serviceCode;
                    pSip.shipment.routeCode = oShip.deliveryRoute;
                    pSip.shipment.linehualRoute = oShip.lhRoute;
                    pSip.shipment.declareValue = oShip.declareValue;
                    pSip.shipment.minCoverage = oShip.minCoverage;
                    // COD fields are filled only for a positive COD amount and are otherwise left
                    // at their defaults.
                    if (oShip.codAmount > 0)
                    {
                        pSip.shipment.codAmount = oShip.codAmount;
                        pSip.shipment.codAccountGroup = oShip.codAccountGroup;
                        pSip.shipment.codAccountId = oShip.codAccountId;
                        // The COD percentage is the member's surcharge when a member number
                        // exists, or the default constant otherwise. The PVS rate replaces it when
                        // the feature is active.
                        pSip.shipment.codSurcharge = !string.IsNullOrWhiteSpace(Models.Master.oMember.MemberNo) ? Models.Master.oMember.Surcharge : CODConst.CODPercentageDefault;
                        if (FeatureSettingExtensions.FeatureActive(FeatureNames.CODPercentageFromPVS))
                        {
                            pSip.shipment.codSurcharge = surCODPercentage;
                        }
                    }
                    // Shipments saved from this form are always marked with isMde set to true.
                    pSip.shipment.isMde = true;
                    pSip.shipment.pkgStd = oShip.packageStandard;
                    pSip.shipment.onTime = onTime;
                    pSip.shipment.cutoffTime = cutoffTime;
                    pSip.shipment.estDelDate = estDelDate;
                    pSip.shipment.sealNo = txtSealNo.Text;
                    pSip.shipment.shipmentType = _shipmentType;

                    pSip.shipment.PromotionCode = oShip.PromotionCode;
                    pSip.shipment.PromotionDiscountAmount = oShip.PromotionDiscountAmount;
                    pSip.shipment.PromotionProfile = oShip.PromotionProfile;
                    pSip.shipment.PromotionPurpose = oShip.PromotionPurpose;
                    pSip.shipment.PromotionPackageType = oShip.PromotionPackageType;
                    pSip.shipment.PromotionName = oShip.PromotionName;
                    pSip.shipment.PromotionExpirationLabel = oShip.PromotionExpirationLabel;
                    pSip.shipment.PromotionNote = oShip.PromotionNote;
                    pSip.shipment.MemberId = oShip.memberId;

                    // Only truckload-project shipment types carry the truckload remark.
                    if (ShipmentExtension.IsTruckloadProject(_shipmentType))
                    {
                        pSip.shipment.Remark = _remarkFromTruckLoad;
                    }

                    swSaveMemberRqust.Start();

                    _log.Info("saveMember : ******************************** Start ******************************");
                    SaveMemberRq saveMemberRq = null;
                    // A member request is built only when a member with a non-blank member number
                    // is loaded. Otherwise saveMemberRq stays null and no member save happens.
                    if (Models.Master.oMember != null && !string.IsNullOrWhiteSpace(Models.Master.oMember.MemberNo))
                    {
                        MemberModel member = Models.Master.oMember;

                        saveMemberRq = new SaveMemberRq
                        {
                            bankAccountName = member.AccountName,
                            bankAccountNickName = member.BankAccountNickName,
                            bankAccountNo = member.AccountNo,
                            bankBranch = member.BankBranch,
                            bankCode = member.BankCode,
                            bankName = member.BankName,
                            citizenId = member.CitizenID,
                            email = member.Email,
                            isDefaultAccount = "True".Equals(member.IsDefaultAccount) ? true : false,
                            memberId = member.MemberID,
                            memberName = member.MemberName,
                            memberNo = member.MemberNo,
                            minimumSurcharge = member.MinimumSurcharge,
                            phoneNo = member.Mobile1,
                            registerDate = !string.IsNullOrWhiteSpace(member.RegisterDate) ? Convert.ToDateTime(member.RegisterDate) : (DateTime?)null,
                            statusCode = Convert.ToInt32(member.StatusCode),
                            statusDate = !string.IsNullOrWhiteSpace(member.StatusDate) ? Convert.ToDateTime(member.StatusDate) : (DateTime?)null,
                            statusDesc = member.StatusDesc,
                            surcharge = member.Surcharge
                        };
                    }

                    swSaveMemberRqust.Stop();

                    swSaveShipment.Start();

                    _log.Info("SaveShipment : ******************************** Start ******************************");
                    using (Function.Member iMember = new Function.Member())
                    {
                        if (saveMemberRq != null && !string.IsNullOrWhiteSpace(Models.Master.oMember.MemberNo))
                        {
                            SaveMemberRs response = iMember.SaveMember(saveMemberRq);
                            _log.Info("saveMember : ******************************** End ******************************");
                            // A failed member save is only logged. The shipment save below still
                            // runs.
                            if (response == null || response.statusCode == null || !"200".Equals(response.statusCode))
                            {
                                _log.Error("Save MemberModel Error :" + CODMAX_Message);
                            }
                        }

                        using (Function.Shipment iShipment = new Function.Shipment())
                        {
                            // The returned consignment number drives the list updates that follow.
                            SaveShipmentRs cons = iShipment.SaveShipment(pSip);
                            _log.Info("SaveShipment : ******************************** End ******************************");
                            // Any existing entry with the same consignment number is removed
                            // first, so saving again replaces it. The break is required because
                            // removing inside a foreach would otherwise throw on the next
                            // iteration.
                            if (Models.Master.oShipmentMDE != null)
                            {
                                foreach (ShipmentMDE itm in Models.Master.oShipmentMDE)
                                {
                                    if (itm.consignmentNo.Equals(cons.consignmentNo))
                                    {
                                        Models.Master.oShipmentMDE.Remove(itm);
                                        break;
                                    }
                                }
                            }

                            if (Models.Master.oShipmentList != null)
                            {
                                foreach (ShipmentModel itm in Models.Master.oShipmentList)
                                {
                                    if (itm.consignmentNo.Equals(cons.consignmentNo))
                                    {
                                        Models.Master.oShipmentList.Remove(itm);
                                        break;
                                    }
                                }
                            }

                            // The new milestone and shipment are added to the shared lists only
                            // when the API returned a non-blank consignment number.
                            if (!string.IsNullOrWhiteSpace(cons.consignmentNo))
                            {
                                ShipmentMDE milestone = new ShipmentMDE
                                {
                                    consignmentNo = cons.consignmentNo,
                                    sender = cons.senderName,
                                    idCard = cons.idCard,
                                    recipient = cons.recipientName,
                                    recipeintPhone = cons.recipientMobile,
                                    amount = (decimal)surchargePAID > 0 ? 0 : (decimal)amount - cons.pkgAmount,
                                    totalVat = cons.totalVat,
                                    QTY = cons.qty,
                                    ServiceCode = txtServiceCode.Text,
                                    totalDiscount = oShip.PromotionDiscountAmount ?? 0M,
                                };

                                // The COD percentage is chosen with the same member, default and
                                // feature-flag rule used for the request.
                                if (cons.codAmount > 0)
                                {
                                    milestone.codAmount = cons.codAmount;
                                    milestone.codAccountId = cons.codAccountId;
                                    milestone.codAccountGroup = cons.codAccountGroup;
                                    milestone.codSurcharge = !string.IsNullOrWhiteSpace(Models.Master.oMember.MemberNo) ? Models.Master.oMember.Surcharge : CODConst.CODPercentageDefault;
                                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.CODPercentageFromPVS))
                                    {
                                        milestone.codSurcharge = pSip.shipment.codSurcharge;
                                    }
                                }

                                // boxValue takes the package amount returned by the API, not the
                                // amount computed on the form.
                                milestone.boxValue = cons.pkgAmount;
                                milestone.surcharge = oShip.surcharge;
                                milestone.shipmentType = _shipmentType;
                                // This assignment replaces the amount set in the initializer, so
                                // the milestone keeps the full post-dialog amount.
                                milestone.amount = (decimal)amount;
                                // Paid-by-recipient shipment types store a total of 0, and the
                                // collected figure goes into paidByRecipientAmount.
                                milestone.totalAmount = ShipmentExtension.IsPaidByRecipient(_shipmentType) ? 0 : (decimal)amount;
                                milestone.paidByRecipientAmount = (decimal)surchargePAID;
                                Models.Master.oShipmentMDE.Add(milestone);

                                Models.Master.oShipmentList.Add(oShip);
                            }
                        }
                    }

                    swSaveShipment.Stop();
                    swPrintLable.Start();
                    _log.Info("Print LicenscPlate : ******************************** Start ******************************");
                    using (Function.Printer print = new Function.Printer())
                    {
                        // The label prints only when the print checkbox is checked, using the
                        // consignment number in upper case.
                        if (chkPrintLabel.Checked)
                        {
                            LicensePlateService.PrintLP(txtConsignmentNo.Text.ToUpper());

                        }
                    }
                    _log.Info("Print LicenscPlate : ******************************** End ******************************");
                    swPrintLable.Stop();

                    // Logs the elapsed time of each timed phase in a single line.
                    _log.Info($"Timmer LicensePlate : GetCustomerLoyalty : {swGetCustomerLoyalty.Elapsed.ToString()}, CalVAS : {swCalVAS.Elapsed.ToString()} ,SaveMember : {swSaveMemberRqust.Elapsed.ToString()}, SaveShipment : {swSaveShipment.Elapsed.ToString()},PrintLP : {swPrintLable.Elapsed.ToString()}");
                    // Per-shipment flags and the easy-ship parcel and goods details are reset so
                    // the next shipment starts clean, each detail only when its feature is active.
                    checkFirstAddPkg = true;
                    isUsePromotion = false;
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.ParcelEasyShip))
                    {
                        Models.Master.easyShipParcelDetail = null;
                    }

                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.GoodsDetail))
                    {
                        Models.Master.easyShipGoodsDetail = null;
                    }
                    // DialogResult OK tells the caller that the shipment was confirmed and saved
                    // before the form closes.
                    DialogResult = DialogResult.OK;

                    Close();
                }
            }
            else
            {
                // Shown when QTY is not positive: the dialog reports an incomplete entry with an
                // invalid item count, and nothing is priced or saved.
                Views.frmShowDialogInformation showMsg = new frmShowDialogInformation("ข้อมูลไม่สมบูรณ์", "จำนวนสินค้าไม่ถูกต้อง");
                showMsg.ShowDialog();
                showMsg.Close();
            }
        }

    }

}
