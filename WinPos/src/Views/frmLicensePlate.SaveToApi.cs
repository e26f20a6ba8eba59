/*
 * Prices a shipment's packages and value-added services (VAS) from the form's inputs, shows the
 * user a summary to confirm, then sends the shipment to the API and prints its label. SaveToAPI
 * reads text boxes and the ShipmentModel and writes totals back into it. It builds a VAS list,
 * turns that and the packages into a SaveShipmentRq, and saves the member before the shipment. It
 * then replaces the consignment's entries in the static Master lists, prints, resets form flags
 * and closes with DialogResult.OK. The other members build the license-plate grid table, enable or
 * disable inputs by branch and settings, toggle the size lock, and read the weighing scale while
 * btnWeighting's connectWeighting flag is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using static WinPos.Models.Master;
using WinPos.Services;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Runs in strict order: total the packages, price each VAS into a local VAS list, total
        /// VAS and VAT into the shipment, then build and show the confirmation. Only after OK and a
        /// passing coupon check does it build the request, save, update the globals, print and
        /// close. A shipment with QTY of zero or less skips all of this and only shows an
        /// information dialog.
        /// </summary>
        private void SaveToAPI(ShipmentModel vShipment)
        {

            _log.Info("SaveToAPI : ******************************** Start ******************************");
            // The request starts with empty package and VAS lists, and packageNo below is derived
            // from how many packages have already been added.
            SaveShipmentRq rq = new SaveShipmentRq();
            rq.packageDetail = new List<SavePackageDetail>();
            rq.shipmentVas = new List<SaveShipmentVas>();
            ShipmentModel _Shipment = vShipment;
            string result = string.Empty;
            if (_Shipment.QTY > 0)
            {
                int i = 0;
                #region Cal Vas
                VAS vas = new VAS();
                string VasCode = string.Empty;
                double Vatamount = 0;
                // Reused scratch value holding the latest line's amount without VAT, first for
                // each box size, then for INSUR and COD.
                double CalculateBoxPkgAmountWithoutVat = 0;

                // Despite its name, this sums each box line's gross amount with VAT included; the
                // VAT part, kept in TotalBoxPkgAmountVat, is subtracted when the summary is built.
                double TotalBoxPkgAmountWithoutVat = 0;
                double TotalBoxPkgAmountVat = 0;

                double CalPUP = 0;
                double CalAM = 0;
                double CalRAS = 0;
                double TotalPBR = 0;
                double TotalChargePBR = 0;
                double CalFUEL = 0;
                double CalCOD = 0;
                double CalInsur = 0;

                double TotalInsur = 0;
                double TotalVatCOD = 0;
                // Timings of the request's steps.
                Stopwatch swCalPackageVas = new Stopwatch();
                Stopwatch swSaveMember = new Stopwatch();
                Stopwatch swSaveShipment = new Stopwatch();
                Stopwatch swPrintLP = new Stopwatch();

                // Weight is reset before summing, but surcharge and totalDiscount are added onto
                // whatever the shipment already holds.
                _Shipment.totalWeight = 0;
                var packageDetail = _Shipment.PackageDetail;
                ArrayList packagingBoxSizes = new ArrayList();
                ArrayList packagingBoxCounts = new ArrayList();
                i = 0;
                for (; i <= packageDetail.Count - 1; i++)
                {
                    PackageItemDetail item_packag = packageDetail.item[i];
                    // Each running total is rounded to two decimals by formatting with N2 and
                    // parsing back, so rounding happens after every addition rather than once at
                    // the end.
                    _Shipment.surcharge = double.Parse((_Shipment.surcharge + item_packag.Surcharge).ToString("N2"));
                    _Shipment.totalDiscount = double.Parse((_Shipment.totalDiscount + item_packag.Discount).ToString("N2"));
                    _Shipment.totalWeight = double.Parse((_Shipment.totalWeight + item_packag.Weight).ToString("N2"));
                    // Only packages with Packaging set are counted; the two ArrayLists stay
                    // index-aligned, so packagingBoxCounts[k] is the number of boxes of size
                    // packagingBoxSizes[k].
                    if (item_packag.Packaging)
                    {
                        string boxSize = item_packag.boxSize;
                        bool found = false;
                        // Linear search for an existing size. For sizes A, B, A the lists end as
                        // [A, B] and [2, 1].
                        for (int k = 0; k <= packagingBoxSizes.Count - 1; k++)
                        {
                            if (boxSize.Equals(packagingBoxSizes[k]))
                            {
                                packagingBoxCounts[k] = int.Parse(packagingBoxCounts[k].ToString()) + 1;
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            packagingBoxSizes.Add(boxSize);
                            packagingBoxCounts.Add(1);
                        }
                    }
                }
                swCalPackageVas.Start();
                _log.Info("Calculate VAS for Packaging : ******************************** Start ******************************");
                i = 0;
                for (; i <= packagingBoxSizes.Count - 1; i++)
                {
                    // The counts were stored as boxed ints, so they are read back by converting to
                    // string and parsing.
                    int boxQty = int.Parse(packagingBoxCounts[i].ToString());
                    VasCode = packagingBoxSizes[i].ToString();
                    double packagingSurcharge = 0;
                    int packagingVat = 0;
                    double packagingVatAmount = 0;
                    // RetrieveSurchargePackaging returns the unit price for the box size and fills
                    // packagingVat by ref; any value above zero means the price includes VAT.
                    packagingSurcharge = PackageExtension.RetrieveSurchargePackaging(VasCode, ref packagingVat);
                    double packagingAmount = packagingSurcharge * boxQty;
                    if (packagingVat > 0)
                    {
                        // Takes the VAT out of a VAT-inclusive price at 7%: for 2 boxes at 53.50,
                        // packagingAmount is 107, VAT is 107 * 7 / 107 = 7.00 and the amount
                        // without VAT is 100.00.
                        packagingVatAmount = double.Parse(Math.Round(packagingAmount * 7 / 107, 2, MidpointRounding.AwayFromZero).ToString("N2"));
                        CalculateBoxPkgAmountWithoutVat = double.Parse((packagingAmount - packagingVatAmount).ToString("N2"));
                        TotalBoxPkgAmountVat += packagingVatAmount;
                    }
                    else
                    {
                        CalculateBoxPkgAmountWithoutVat = double.Parse(packagingAmount.ToString("N2"));
                    }
                    // VAS entries are appended by writing at index Count and then incrementing
                    // Count; every add in this method follows that pattern, so the two must stay
                    // in step.
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = VasCode;
                    vas.item[vas.Count].QTY = boxQty;
                    vas.item[vas.Count].Amount = CalculateBoxPkgAmountWithoutVat;
                    vas.item[vas.Count].VatAmount = packagingVatAmount;
                    vas.Count = vas.Count + 1;
                    // Adds the gross amount (100 + 7 in the example), not the amount without VAT.
                    TotalBoxPkgAmountWithoutVat += packagingAmount;
                }
                swCalPackageVas.Stop();
                _log.Info("Calculate VAS for Packaging : ******************************** End ******************************");
                #region PUP

                CalPUP = Convert.ToDouble(txtSurPUP.Text);

                // The pickup, AM, RAS and fuel charges are added with zero VAT and QTY equal to
                // the shipment's box count, and only when their amount is positive.
                if (CalPUP > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "SVPUP";
                    vas.item[vas.Count].QTY = _Shipment.QTY;
                    vas.item[vas.Count].Amount = CalPUP;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }
                #endregion
                #region CalAM
                CalAM = Convert.ToDouble(txtSurAM.Text);
                if (CalAM > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "SVAM";
                    vas.item[vas.Count].QTY = _Shipment.QTY;
                    vas.item[vas.Count].Amount = CalAM;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }
                #endregion
                #region CalRAS
                CalRAS = Convert.ToDouble(txtSurRSA.Text);
                if (CalRAS > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "RAS";
                    vas.item[vas.Count].QTY = _Shipment.QTY;
                    vas.item[vas.Count].Amount = CalRAS;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }
                #endregion
                #region Pbr
                if (chPBR.Checked)
                {

                    // PBR is added only when the checkbox is ticked and the packages carry a fee.
                    // With two packages, each with surcharge 50 and fee 10, TotalChargePBR is 20
                    // and TotalPBR is 120.
                    TotalChargePBR = _Shipment.PackageDetail?.item?.Sum(s => s?.PaidByRecipientFee ?? 0) ?? 0;
                    TotalPBR = _Shipment.PackageDetail?.item?.Sum(s => (s?.Surcharge ?? 0) + (s?.PaidByRecipientFee ?? 0)) ?? 0;

                    if (TotalChargePBR > 0)
                    {
                        vas.item[vas.Count] = new VasItem();
                        vas.item[vas.Count].Code = "PBR";
                        vas.item[vas.Count].QTY = _Shipment.QTY;
                        vas.item[vas.Count].Amount = TotalChargePBR;
                        vas.item[vas.Count].VatAmount = 0;
                        // The full PBR total (surcharge plus fee) travels in Remark and later
                        // becomes part of the PBR line's description in the request.
                        vas.item[vas.Count].Remark = TotalPBR.ToString();
                        vas.Count = vas.Count + 1;
                    }
                }
                #endregion
                #region Cal FUEL
                CalFUEL = Convert.ToDouble(txtFuelCost.Text);
                if (CalFUEL > 0)
                {
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = "FUEL";
                    vas.item[vas.Count].QTY = _Shipment.QTY;
                    vas.item[vas.Count].Amount = CalFUEL;
                    vas.item[vas.Count].VatAmount = 0;
                    vas.Count = vas.Count + 1;
                }
                #endregion
                var productDesc = _Shipment.productItemId.GetProductItemDescEn();
                // INSUR's remark falls back to "Others" when the product item has no English
                // description.
                var insurRemark = string.IsNullOrWhiteSpace(productDesc) ? "Others" : productDesc;
                #region Calculate and Set Value for INSUR
                // An INSUR entry is always added. With a declared value,
                // CalculateExtraCareServiceFee returns the amount and fills Vatamount by ref, and
                // CalInsur keeps their sum for the summary.
                if (_Shipment.declareValue > 0)
                {
                    Vatamount = 0;
                    VasCode = "INSUR";
                    CalculateBoxPkgAmountWithoutVat = _Shipment.declareValue.CalculateExtraCareServiceFee(ref Vatamount);
                    vas.item[vas.Count] = new VasItem()
                    {
                        Code = VasCode,
                        QTY = 1,
                        Amount = CalculateBoxPkgAmountWithoutVat,
                        VatAmount = Vatamount,
                        Remark = insurRemark,
                    };
                    vas.Count = vas.Count + 1;
                    CalInsur = CalculateBoxPkgAmountWithoutVat + Vatamount;
                }
                else
                {
                    // Declared value is 0: add insurance with no charge
                    VasCode = "INSUR";
                    vas.item[vas.Count] = new VasItem()
                    {
                        Code = VasCode,
                        QTY = 1,
                        Amount = 0,
                        VatAmount = 0,
                        Remark = insurRemark,
                    };
                    vas.Count = vas.Count + 1;
                }
                #endregion
                #region Calculate and Set Value for COD
                // COD is priced only when a COD amount exists; isCodP picks the CODP code over
                // COD, and CODSurcharge returns the amount while filling Vatamount by ref.
                if (_Shipment.codAmount > 0)
                {
                    Vatamount = 0;
                    string _accCode = txtAccountCode.Text;

                    VasCode = isCodP ? "CODP" : "COD";
                    SetCODSurcharge();
                    CalculateBoxPkgAmountWithoutVat = _Shipment.codAmount.CODSurcharge(ref Vatamount);
                    vas.item[vas.Count] = new VasItem();
                    vas.item[vas.Count].Code = VasCode;
                    vas.item[vas.Count].QTY = 1;
                    vas.item[vas.Count].Amount = CalculateBoxPkgAmountWithoutVat;
                    vas.item[vas.Count].VatAmount = Vatamount;
                    CalCOD = CalculateBoxPkgAmountWithoutVat + Vatamount;
                    // TotalVatCOD is later subtracted from the COD fee shown in the text box, so
                    // the summary shows that fee without VAT.
                    TotalVatCOD += Vatamount;
                    vas.Count = vas.Count + 1;

                }
                #endregion
                _Shipment.VAS = vas;
                // vasSurcharge is rebuilt from zero over all VAS lines, with N2 rounding after
                // each addition; totalVatAmount is added onto its existing value.
                _Shipment.vasSurcharge = 0;
                i = 0;
                for (; i <= _Shipment.VAS.Count - 1; i++)
                {
                    string _vasCode = _Shipment.VAS.item[i].Code.ToUpper();
                    // Currently, codp is free, to avoid incorrect calculating, set vat = 0 on code 'codp'
                    if (_vasCode != "CODP")
                    {
                        double _vatAmount = double.Parse(_Shipment.VAS.item[i].VatAmount.ToString("N2"));
                        _Shipment.vasSurcharge = double.Parse((_Shipment.vasSurcharge + _Shipment.VAS.item[i].Amount).ToString("N2"));
                        _Shipment.totalVatAmount = double.Parse((_Shipment.totalVatAmount + _vatAmount).ToString("N2"));
                        // INSUR's VAT is tallied separately so the summary can show the insurance
                        // fee without VAT.
                        if (_vasCode == "INSUR") TotalInsur += _vatAmount;
                    }
                }
                #endregion

                string msg = string.Empty;
                // The summary is assembled line by line in Thai; the "###0.#0" format always shows
                // two decimals, so 12.5 displays as 12.50.
                msg = string.Format("สินค้าทั้งหมด จำนวน {0} ชิ้น (กล่อง)" + Environment.NewLine + "น้ำหนักรวม {1} กก.", _Shipment.QTY, _Shipment.totalWeight.ToString("###0.#0"));
                double TotalPUPSC = _Shipment.surcharge;
                if (TotalPUPSC > 0)
                {
                    // When a PBR charge exists, the shipping charge is shown as 0 here because it
                    // is collected from the recipient instead.
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าบริการขนส่ง {1} บาท", msg, (TotalChargePBR > 0 ? 0 : TotalPUPSC).ToString("###0.#0"));
                }
                double TotalDiscountS = _Shipment.totalDiscount;
                double TotalPromos = (double)(_Shipment.PromotionDiscountAmount ?? 0);
                // Old discounts and promotion discounts appear, and reduce the total, only when
                // there is no PBR charge.
                if (TotalChargePBR <= 0)
                {
                    if (TotalDiscountS > 0)
                    {
                        msg = string.Format("{0}" + Environment.NewLine + "ส่วนลดเก่า {1} บาท", msg, TotalDiscountS.ToString("###0.#0"));
                    }
                    if (TotalPromos > 0)
                    {
                        msg = string.Format("{0}" + Environment.NewLine + "ส่วนลด {1} บาท", msg, TotalPromos.ToString("###0.#0"));
                    }
                }
                double TotalCOD = 0;
                if (_Shipment.codAmount > 0)
                {
                    // The COD fee is read from txtSurCOD rather than from the VAS entry, then
                    // reduced by the COD VAT. If the text box holds zero, TotalCOD stays 0.
                    double TotalCOD_S = ParseUtil.ParseStringToFormatNumberDouble(txtSurCOD.Text);
                    if (TotalCOD_S > 0)
                        TotalCOD = TotalCOD_S - TotalVatCOD;
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าธรรมเนียมเก็บเงินปลายทาง {1} บาท", msg, (TotalCOD).ToString("###0.#0"));
                }
                // Box charge without VAT; in the packaging example this is 107 - 7 = 100.
                double TotalBoxPkgAmount = TotalBoxPkgAmountWithoutVat - TotalBoxPkgAmountVat;
                if (TotalBoxPkgAmount > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าบริการกล่อง {1} บาท", msg, TotalBoxPkgAmount.ToString("###0.#0"));
                }
                if (CalPUP > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าบริการรับสินค้านอกสถานที่ {1} บาท", msg, CalPUP.ToString("###0.#0"));
                }
                if (CalAM > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าบริการส่งสินค้าก่อนเที่ยง {1} บาท", msg, CalAM.ToString("###0.#0"));
                }
                if (CalRAS > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าบริการนำส่งสินพื้นที่ห่างไกล {1} บาท", msg, CalRAS.ToString("###0.#0"));
                }
                // CalInsur includes VAT, so subtracting the INSUR VAT leaves the fee without it.
                double TotalCalInsur = CalInsur - TotalInsur;
                if (TotalCalInsur > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าธรรมเนียมประกันสินค้า {1} บาท", msg, TotalCalInsur.ToString("###0.#0"));
                }
                if (CalFUEL > 0)
                {
                    msg = string.Format("{0}" + Environment.NewLine + "ค่าน้ำมันส่วนเพิ่ม {1} บาท", msg, CalFUEL.ToString("###0.#0"));
                }
                var TotalCustomerAmount = (double)(0);
                var TotalRecipientAmount = (double)(0);
                var TotalVat = (double)(0);
                // Sum of every charge without VAT: shipping surcharge, COD, insurance, boxes, RAS,
                // fuel, pickup and AM.
                var TotalIsPaidByRecipient = TotalPUPSC + TotalCOD + TotalCalInsur + TotalBoxPkgAmount + CalRAS + CalFUEL + CalPUP + CalAM;
                TotalVat = _Shipment.totalVatAmount;
                if (TotalChargePBR > 0)
                {
                    // For PBR the recipient pays the PBR fee, the shipping surcharge, RAS and
                    // fuel, and the sender's total is shown as 0.
                    TotalRecipientAmount = TotalChargePBR + TotalPUPSC + CalRAS + CalFUEL;
                    msg = string.Format("{0}" + Environment.NewLine + Environment.NewLine + "เก็บเงินจากผู้รับ {1} บาท" + Environment.NewLine, msg, TotalRecipientAmount.ToString("###0.#0"));
                    msg = string.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการ {1} บาท", msg, 0.ToString("###0.#0"));
                }
                else
                {
                    msg = string.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการ {1} บาท", msg, TotalIsPaidByRecipient.ToString("###0.#0"));
                    if (TotalVat > 0)
                    {
                        msg = string.Format("{0}" + Environment.NewLine + "ภาษีมูลค่าเพิ่ม 7%  {1} บาท", msg, TotalVat.ToString("###0.#0"));
                    }
                    // Net for the sender: for 100 of charges, 7 VAT, no old discount and a
                    // promotion of 10, this is 100 + 7 - 0 - 10 = 97.
                    TotalCustomerAmount = TotalIsPaidByRecipient + TotalVat - TotalDiscountS - TotalPromos;
                }
                // Total Net 
                msg = string.Format("{0}" + Environment.NewLine + Environment.NewLine + "รวมค่าบริการทั้งสิ้น {1} บาท" + Environment.NewLine, msg, TotalCustomerAmount.ToString("###0.#0"));

                // Recomputed without the promotion discount, and set even in the PBR case; this
                // value, not the one shown, is what ends up in the stored record.
                TotalCustomerAmount = TotalIsPaidByRecipient + TotalVat - TotalDiscountS;
                var _sbQuestion = new StringBuilder();
                _sbQuestion.Append("\r\n\r\nสินค้าทั้งหมด จำนวน " + _Shipment.QTY.ToString() + " ชิ้น (กล่อง)");
                _sbQuestion.Append("\r\nน้ำหนักรวม " + _Shipment.totalWeight.ToString("#0.##0") + " กก.");
                // Cancel ends the method with nothing sent, but the totals already written into
                // _Shipment stay.
                if (MessageBox.Show(msg, "ยืนยัน", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // If the coupon and discount check fails, the method returns before any
                    // request is built or sent.
                    if (!CheckCouponAndDiscount(vShipment))
                    {
                        return;
                    }
                    i = 0;
                    // packageNo is 1-based and sequential, and it is written back into the
                    // shipment's package as well as into the request.
                    for (; i <= _Shipment.PackageDetail.Count - 1; i++)
                    {
                        var _pkg = _Shipment.PackageDetail.item[i];
                        SavePackageDetail _APIPkg = new SavePackageDetail();
                        _APIPkg.consignmentNo = txtConsignmentNo.Text;
                        _APIPkg.dimWeight = _pkg.DimBoxSize;
                        _APIPkg.discount = _pkg.Discount;
                        _APIPkg.packageNo = rq.packageDetail.Count + 1;
                        _Shipment.PackageDetail.item[i].packageNo = rq.packageDetail.Count + 1;
                        _APIPkg.packageSurcharge = _pkg.PackageSurcharge;
                        _APIPkg.packageType = _pkg.boxSize;
                        _APIPkg.packaging = _pkg.Packaging;
                        _APIPkg.surcharge = _pkg.Surcharge;
                        _APIPkg.paidByRecipientFee = _pkg.PaidByRecipientFee;
                        _APIPkg.totalVat = _pkg.vat;
                        _APIPkg.weight = _pkg.Weight;
                        _APIPkg.priceSchemeId = _pkg.priceSchemeId;
                        // Each of these text boxes must carry a bool Tag, or the cast throws. When
                        // the Tag is true an empty string is sent instead of the text.
                        _APIPkg.GoodsProductName = !(bool)txtGoodsProductName.Tag ? txtGoodsProductName.Text : string.Empty;
                        _APIPkg.GoodsType = cboGoodsType.Text;
                        _APIPkg.GoodsTypeDetail = !(bool)txtGoodsTypeDetail.Tag ? txtGoodsTypeDetail.Text : string.Empty;
                        _APIPkg.GoodsQty = ParseUtil.ParseStringToFormatNumberIntegerHaveCommaAndNullable(txtGoodsQTY.Text);
                        _APIPkg.GoodsUnit = cboGoodsUnit.Text ?? string.Empty;
                        _APIPkg.GoodsColor = txtGoodsColor.Text;
                        _APIPkg.GoodsProductPrice = txtGoodsProductPrice.Text;
                        rq.packageDetail.Add(_APIPkg);
                    }
                    i = 0;
                    for (; i <= _Shipment.VAS.Count - 1; i++)
                    {
                        string desc = string.Empty;
                        string remark = string.Empty;
                        VasItem _vas = _Shipment.VAS.item[i];
                        SaveShipmentVas _APIVas = new SaveShipmentVas();
                        _APIVas.consignmentNo = txtConsignmentNo.Text;
                        _APIVas.qty = _vas.QTY;
                        _APIVas.vasId = _vas.Code;
                        // The description comes from the master VAS list by code and is null when
                        // the code is not in that list.
                        var _vasDescription = Master.oMasterData.vas.FirstOrDefault(x => x.vasId == _vas.Code)?.vasDescription;
                        // Each code decides its description and remark: COD and CODP append the
                        // COD amount, CODP's remark is the member surcharge percent, PBR carries
                        // its total and a fixed 10.00%, INSUR uses the declared value and product
                        // remark, and FUEL uses the configured fuel price.
                        switch (_vas.Code)
                        {
                            case "COD": desc = _vasDescription + " (COD : " + _Shipment.codAmount.ToString() + ")"; break;
                            case "CODP":
                                desc = _vasDescription + " (CODP : " + _Shipment.codAmount.ToString() + ")";
                                remark = Master.oMember.Surcharge.ToString("#,##0.00") + "%";
                                break;
                            case "PBR":
                                desc = "Paid by Recipient (PBR : " + _vas.Remark + ")";
                                remark = 10.ToString("#,##0.00") + "%";
                                break;
                            case "INSUR":
                                desc = _vasDescription + " (ECS : " + _Shipment.declareValue.ToString() + ")";
                                remark = _vas.Remark;
                                break;
                            case "FUEL":
                                desc = _vasDescription;
                                remark = WinPos.Common.FuelCommon._fuelChargeSetting.FuelPrice.ToString();
                                break;
                            case "RAS":
                                desc = _vasDescription;
                                break;
                            default: desc = _vasDescription + " @ " + _vas.QTY.ToString(); break;
                        }
                        _APIVas.vasDesc = desc;
                        _APIVas.amount = _vas.Amount;
                        _APIVas.vatAmount = _vas.VatAmount;
                        _APIVas.remark = remark;
                        rq.shipmentVas.Add(_APIVas);
                    }
                    rq.shipment = new SaveShipment();

                    rq.branchId = Master.oProfile.branchId;
                    rq.shipment.consignmentNo = txtConsignmentNo.Text;
                    rq.shipment.qty = _Shipment.QTY;
                    rq.shipment.weight = _Shipment.totalWeight;
                    // With PBR ticked, the sender-side surcharge and VAS surcharge are sent as 0.
                    rq.shipment.surcharge = chPBR.Checked ? 0 : _Shipment.surcharge;
                    rq.shipment.vasSurcharge = chPBR.Checked ? 0 : _Shipment.vasSurcharge;
                    rq.shipment.totalVat = _Shipment.totalVatAmount;
                    rq.shipment.serviceCode = _Shipment.serviceCode;
                    rq.shipment.routeCode = _Shipment.deliveryRoute;
                    rq.shipment.linehualRoute = _Shipment.lhRoute;
                    rq.shipment.declareValue = _Shipment.declareValue;
                    rq.shipment.codAmount = _Shipment.codAmount;
                    rq.shipment.minCoverage = _Shipment.minCoverage;
                    rq.shipment.codAccountGroup = _Shipment.codAccountGroup;
                    rq.shipment.codAccountId = _Shipment.codAccountId;
                    // The COD percentage comes from the member when a member number is set,
                    // otherwise from the default constant.
                    rq.shipment.codSurcharge = (!string.IsNullOrWhiteSpace(Master.oMember.MemberNo) ? Master.oMember.Surcharge : WinPos.Const.CODConst.CODPercentageDefault);
                    rq.shipment.isMde = true;
                    rq.shipment.pkgStd = _Shipment.packageStandard;
                    rq.shipment.onTime = onTime;
                    rq.shipment.cutoffTime = cutoffTime;
                    rq.shipment.estDelDate = estDelDate;
                    rq.shipment.sealNo = txtSealNo.Text;
                    rq.shipment.shipmentType = _shipmentType;
                    rq.shipment.PromotionCode = _Shipment.PromotionCode;
                    rq.shipment.PromotionDiscountAmount = _Shipment.PromotionDiscountAmount;
                    rq.shipment.PromotionProfile = _Shipment.PromotionProfile;
                    rq.shipment.PromotionPurpose = _Shipment.PromotionPurpose;
                    rq.shipment.PromotionName = _Shipment.PromotionName;
                    rq.shipment.PromotionExpirationLabel = _Shipment.PromotionExpirationLabel;
                    rq.shipment.PromotionNote = _Shipment.PromotionNote;
                    swSaveMember.Start();
                    _log.Info("saveMember : ******************************** Start ******************************");
                    SaveMemberRq saveMemberRq = null;
                    // A member request is built only for a loaded member with a number; it is sent
                    // inside the same block as the shipment, just before it.
                    if (Master.oMember != null && !string.IsNullOrWhiteSpace(Master.oMember.MemberNo))
                    {
                        var oMember = Master.oMember;
                        saveMemberRq = new SaveMemberRq
                        {
                            bankAccountName = oMember.AccountName,
                            bankAccountNickName = oMember.BankAccountNickName,
                            bankAccountNo = oMember.AccountNo,
                            bankBranch = oMember.BankBranch,
                            bankCode = oMember.BankCode,
                            bankName = oMember.BankName,
                            citizenId = oMember.CitizenID,
                            email = oMember.Email,
                            isDefaultAccount = ("True".Equals(oMember.IsDefaultAccount) ? 1 : 0) == 1 ? true : false,
                            memberId = oMember.MemberID,
                            memberName = oMember.MemberName,
                            memberNo = oMember.MemberNo,
                            minimumSurcharge = oMember.MinimumSurcharge,
                            phoneNo = oMember.Mobile1,
                            registerDate = !string.IsNullOrWhiteSpace(oMember.RegisterDate) ? Convert.ToDateTime(oMember.RegisterDate) : (DateTime?)null,
                            statusCode = Convert.ToInt32(oMember.StatusCode),
                            statusDate = !string.IsNullOrWhiteSpace(oMember.StatusDate) ? Convert.ToDateTime(oMember.StatusDate) : (DateTime?)null,
                            statusDesc = oMember.StatusDesc,
                            surcharge = oMember.Surcharge
                        };
                    }
                    swSaveMember.Stop();
                    swSaveShipment.Start();
                    _log.Info("SaveShipment : ******************************** Start ******************************");
                    using (Member function = new Member())
                    {
                        if (saveMemberRq != null && !string.IsNullOrWhiteSpace(Master.oMember.MemberNo))
                        {
                            var respMember = function.SaveMember(saveMemberRq);
                            _log.Info("saveMember : ******************************** End ******************************");
                            // A failed member save is only logged, and the shipment is still
                            // saved.
                            if (!(respMember != null && respMember.statusCode != null && "200".Equals(respMember.statusCode)))
                            {
                                _log.Error("Save MemberModel Error :" + result);
                            }
                        }

                        using (Shipment functionShipment = new Shipment())
                        {
                            var _resp = functionShipment.SaveShipment(rq);
                            _log.Info("SaveShipment : ******************************** End ******************************");
                            if (Master.oShipmentMDE != null)
                            {
                                // Removes the first earlier entry for the returned consignment
                                // number. The break is required, because continuing a foreach
                                // after Remove would throw InvalidOperationException.
                                foreach (var shipment in Master.oShipmentMDE)
                                {
                                    if (shipment.consignmentNo.Equals(_resp.consignmentNo))
                                    {
                                        Master.oShipmentMDE.Remove(shipment);
                                        break;
                                    }
                                }
                            }
                            if (Master.oShipmentList != null)
                            {
                                foreach (var shipment in Master.oShipmentList)
                                {
                                    if (shipment.consignmentNo.Equals(_resp.consignmentNo))
                                    {
                                        Master.oShipmentList.Remove(shipment);
                                        break;
                                    }
                                }
                            }
                            // The confirmed record and the shipment are added to the global lists
                            // only when the API returned a consignment number, which replaces any
                            // entry removed above.
                            if (!string.IsNullOrWhiteSpace(_resp.consignmentNo))
                            {
                                ShipmentMDE pDeclare = new ShipmentMDE();
                                pDeclare.consignmentNo = _resp.consignmentNo;
                                pDeclare.sender = _resp.senderName;
                                pDeclare.idCard = _resp.idCard;
                                pDeclare.recipient = _resp.recipientName;
                                pDeclare.recipeintPhone = _resp.recipientMobile;
                                // This value is overwritten below, so the amount that is stored
                                // is the full TotalCustomerAmount.
                                pDeclare.amount = ((decimal)TotalRecipientAmount) > 0 ? 0 : (decimal)TotalCustomerAmount - _resp.pkgAmount;
                                pDeclare.totalVat = _resp.totalVat;
                                pDeclare.QTY = _resp.qty;
                                pDeclare.ServiceCode = txtServiceCode.Text;
                                pDeclare.totalDiscount = _Shipment.PromotionDiscountAmount ?? 0;
                                //ECommerce
                                pDeclare.codAmount = _resp.codAmount;
                                pDeclare.codAccountId = _resp.codAccountId;
                                pDeclare.codAccountGroup = _resp.codAccountGroup;
                                // Data for online payment
                                pDeclare.boxValue = _resp.pkgAmount;
                                pDeclare.surcharge = _Shipment.surcharge;
                                pDeclare.shipmentType = _shipmentType;
                                pDeclare.amount = (decimal)TotalCustomerAmount;
                                // Paid-by-recipient shipment types record a total of 0, while
                                // amount keeps the customer figure and paidByRecipientAmount the
                                // recipient's.
                                pDeclare.totalAmount = _shipmentType.IsPaidByRecipient() ? 0 : (decimal)TotalCustomerAmount;
                                pDeclare.paidByRecipientAmount = (decimal)TotalRecipientAmount;

                                Master.oShipmentMDE.Add(pDeclare);
                                Master.oShipmentList.Add(_Shipment);
                            }
                        }
                    }
                    swSaveShipment.Stop();
                    swPrintLP.Start();
                    _log.Info("Print LicenscPlate : ******************************** Start ******************************");
                    using (WinPos.Function.Printer Pt = new WinPos.Function.Printer())
                    {
                        // The label is printed only when the checkbox is ticked, using the
                        // upper-cased consignment number.
                        if (chkPrintLabel.Checked)
                        {
                            LicensePlateService.PrintLP(txtConsignmentNo.Text.ToUpper());
                        }
                    }
                    _log.Info("Print LicenscPlate : ******************************** End ******************************");
                    swPrintLP.Stop();

                    _log.Info(string.Format("Timmer LicensePlate : GetCustomerLoyalty : {0}, CalVAS : {1} ,SaveMember : {2}, SaveShipment : {3},PrintLP : {4}"
                        , swGetCustomerLoyalty.Elapsed.ToString(), swCalPackageVas.Elapsed.ToString(), swSaveMember.Elapsed.ToString(), swSaveShipment.Elapsed.ToString(), swPrintLP.Elapsed.ToString()));

                    // Resets form state for the next shipment and clears easy-ship globals only
                    // for features that are switched on.
                    checkFirstAddPkg = true;
                    isUsePromotion = false;
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.ParcelEasyShip))
                    {
                        Master.easyShipParcelDetail = null;
                    }
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.GoodsDetail))
                    {
                        Master.easyShipGoodsDetail = null;
                    }
                    // Setting DialogResult before Close tells the caller that the shipment was
                    // saved.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // Reached when QTY is zero or negative; the dialog is modal and nothing is saved.
                frmShowDialogInformation _dialog = new frmShowDialogInformation("ข้อมูลไม่สมบูรณ์", "จำนวนสินค้าไม่ถูกต้อง");
                _dialog.ShowDialog();
                _dialog.Close();
            }
        }
        /// <summary>
        /// Builds the empty table behind the license-plate grid, with every column typed as string.
        /// Any exception while adding columns is caught, and the table built so far is returned.
        /// </summary>
        internal static DataTable CreateTableDgvLP()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("No", typeof(string));
                dt.Columns.Add("Box Size", typeof(string));
                dt.Columns.Add("Weight", typeof(string));
                dt.Columns.Add("Dim/Weight", typeof(string));
                dt.Columns.Add("Surcharge", typeof(string));
                dt.Columns.Add("PBR", typeof(string));
                dt.Columns.Add("PBR_FEE", typeof(string));
                dt.Columns.Add("Packaging", typeof(string));
                dt.Columns.Add("Vat", typeof(string));
                dt.Columns.Add("Disc", typeof(string));
                dt.Columns.Add("Total", typeof(string));
                dt.Columns.Add("SubPackage", typeof(string));
                dt.Columns.Add("SumDimension", typeof(string));
                dt.Columns.Add("Delete", typeof(string));
                dt.Columns.Add("CreatedDate", typeof(string));
                dt.Columns.Add("SamplePkg", typeof(string));
                dt.Columns.Add("PriceSchemeId", typeof(string)); // 2.17 ESS
            }
            catch (Exception)
            {
            }

            return dt;
        }
        /// <summary>
        /// Turns inputs off according to the branch type and the profile and master data. Each rule
        /// after the first only disables, so a KBD branch with the extra-care feature still loses
        /// declared value and seal number when COD is off or no INSUR service exists.
        /// </summary>
        private void CheckCaseJalratroBuddy(string branchType)
        {
            //Start KBD
            if (branchType.ToUpper().StartsWith("KBD"))
            {
                chAM.Enabled = false;
                chPUP.Enabled = false;
                // For branches whose type starts with KBD, in any case, declared value and seal
                // number follow the KBDExtraCare feature switch, while AM and pickup are always
                // off.
                txtDeclareValue.Enabled = FeatureSettingExtensions.FeatureActive(FeatureNames.KBDExtraCare);
                txtSealNo.Enabled = FeatureSettingExtensions.FeatureActive(FeatureNames.KBDExtraCare);
            }

            //End KBD
            if (!Master.oProfile.codEnable)
            {
                txtDeclareValue.Enabled = false;
                txtSealNo.Enabled = false;

                // COD fields are off when the user's branch may not use COD
                txtCodAmount.Enabled = false;
                txtAccountCode.Enabled = false;
                txtCODPercentage.Enabled = false;

            }
            // With no INSUR entry in master VAS data, insurance inputs are disabled whatever the
            // earlier rules set.
            if (!Master.oMasterData.vas.Where(x => x.vasId.Equals("INSUR")).Any())
            {
                txtDeclareValue.Enabled = false;
                txtSealNo.Enabled = false;
            }
        }
        /// <summary>
        /// This checkbox stores the lock in a global, Master.isLockSize, and swaps its colours
        /// to show the state.
        /// </summary>
        public void chkLockSize_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLockSize.Checked)
            {
                Master.isLockSize = true;
                chkLockSize.ForeColor = System.Drawing.Color.White;
                chkLockSize.BackColor = LicensePlateConst.ClickColor;
            }
            else
            {
                Master.isLockSize = false;
                chkLockSize.BackColor = System.Drawing.Color.White;
                chkLockSize.ForeColor = LicensePlateConst.ClickColor;
            }
        }
        /// <summary>
        /// Works only while connectWeighting is set. It opens the weighing dialog modally and, on
        /// OK, copies the scale's current reading from Master.oWeightScale into the text box.
        /// </summary>
        private void txtWeightEzShipValue_DoubleClick(object sender, EventArgs e)
        {
            if (connectWeighting)
            {
                frmWeightTest frmWeightTest = new frmWeightTest();
                frmWeightTest.ShowDialog();
                if (frmWeightTest.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    txtWeightEzShipValue.Text = Master.oWeightScale.Weigh.ToString();
                }
            }
        }
        /// <summary>
        /// Flips connectWeighting and disables the button while it is set, so once connected this
        /// button cannot be clicked again to turn it off.
        /// </summary>
        private void btnWeighting_Click(object sender, EventArgs e)
        {
            connectWeighting = !connectWeighting;
            btnWeighting.Enabled = !connectWeighting;
        }
    }
}
