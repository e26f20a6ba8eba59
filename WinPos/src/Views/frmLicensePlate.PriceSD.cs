/*
 * Recalculates the price of every package row in the license-plate grid and totals the shipment
 * onto the form. CalculatePriceSD copies the grid rows into a DataTable, clears the grid and
 * re-adds each row through DataGridViewAddRows. The unit price comes from the rate-surcharge table
 * when chSD is checked, and from the freight-charge service otherwise. Each row then gets its RAS
 * and AFC cells, and the rows' totals plus the AM, pickup, extra-care and COD amounts become the
 * grand total. The helpers read and write shared Master state, and the clear methods put fields
 * and highlight colours back to their defaults.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using WinPos.Models;
using WinPos.Common;
using System.Text;
using Newtonsoft.Json;
using WinPos.Const;
using log4net;
using WinPos.Extensions;
using WinPos.Models.Shipment;
using Microsoft.VisualBasic;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Rebuilds every grid row and then fills the surcharge boxes and lblGrandTotal.
        /// txtPostalCode.Tag must hold the postal-code id before this is called, because its
        /// ToString() result is passed to every lookup. With an empty grid neither branch runs, so
        /// row-based amounts stay 0 while the extra-care and COD fees are still computed from the
        /// text boxes.
        /// </summary>
        private void CalculatePriceSD()
        {
            string dimSize;
            DataTable _tempDatatable = new DataTable();
            DataTable _tempDatatableStorePBR = new DataTable();
            DataTable _tempDatatablePBR = new DataTable();
            DataTable _dtCoupon = new DataTable();

            int _count;
            StringBuilder _temp = new StringBuilder();

            // _tempDatatable holds a snapshot of the grid rows while the grid is cleared and
            // rebuilt; its columns must include every name assigned below, or the DataRow indexer
            // throws.
            _tempDatatable = CreateTableDgvLP();

            _tempDatatablePBR = CreateTableDgvLP();

            double amDefault;
            string strAmountReal;
            double dbPUP, dblQty;
            string[] arrPackagings;
            string strSubpkg, packaging;
            int intMinitus;
            DateTime dtCreatedDate;
            string strSamplePkg;

            double packaing;
            bool checkVat;
            bool samplePkg;
            int intSomcharge;
            double dblFuel, dbAmountPrice, dbCOD, grandTotal, dbSD, dbDeclareValue;
            string codAccount;
            double wght, codpDiscount;
            // Both branches rebuild rows the same way and differ mainly in where the unit price
            // comes from: the rate-surcharge table here, the freight-charge service in the else
            // branch.
            if (chSD.Checked && dgvLicensePlate.Rows.Count > 0)
            {
                int rowIndex = 0;
                for (; rowIndex < dgvLicensePlate.Rows.Count; rowIndex++)
                {
                    DataRow dr_2 = _tempDatatable.NewRow();
                    dr_2["No"] = dgvLicensePlate.Rows[rowIndex].Cells["No"].Value;
                    // Box Size and Dim/Weight are read by column position (1 and 3), so reordering
                    // the grid's columns changes what is copied.
                    dr_2["Box Size"] = dgvLicensePlate.Rows[rowIndex].Cells[1].Value;
                    dr_2["Weight"] = dgvLicensePlate.Rows[rowIndex].Cells["Weight"].Value;
                    dr_2["Dim/Weight"] = dgvLicensePlate.Rows[rowIndex].Cells[3].Value;
                    dr_2["Surcharge"] = dgvLicensePlate.Rows[rowIndex].Cells["Surcharge"].Value;
                    dr_2["PBR"] = dgvLicensePlate.Rows[rowIndex].Cells["PBR"].Value;
                    dr_2["PBR_FEE"] = dgvLicensePlate.Rows[rowIndex].Cells["PBR_FEE"].Value;
                    dr_2["Packaging"] = dgvLicensePlate.Rows[rowIndex].Cells["Packaging"].Value;
                    dr_2["Vat"] = dgvLicensePlate.Rows[rowIndex].Cells["Vat"].Value;
                    dr_2["Disc"] = dgvLicensePlate.Rows[rowIndex].Cells["Disc"].Value;
                    dr_2["Total"] = dgvLicensePlate.Rows[rowIndex].Cells["Total"].Value;
                    dr_2["SubPackage"] = dgvLicensePlate.Rows[rowIndex].Cells["SubPackage"].Value;
                    dr_2["SumDimension"] = dgvLicensePlate.Rows[rowIndex].Cells["SumDimension"].Value;
                    dr_2["Delete"] = dgvLicensePlate.Rows[rowIndex].Cells["Delete"].Value;
                    dr_2["CreatedDate"] = dgvLicensePlate.Rows[rowIndex].Cells["CreatedDate"].Value;
                    dr_2["SamplePkg"] = dgvLicensePlate.Rows[rowIndex].Cells["SamplePkg"].Value;
                    dr_2["PriceSchemeId"] = dgvLicensePlate.Rows[rowIndex].Cells["PriceSchemeId"].Value;
                    _tempDatatable.Rows.Add(dr_2);

                }

                // The grid is cleared only after the snapshot is complete, and rows are re-added
                // in the snapshot's order, so grid row _count matches snapshot row _count.
                dgvLicensePlate.Rows.Clear();
                for (_count = 0; _count < _tempDatatable.Rows.Count; _count++)
                {

                    amDefault = 0;

                    // In this branch the service code is read from the Tag of txtServiceCode; the
                    // else branch sends its Text instead.
                    var serviceCode = ParseUtil.ParseObjectToString(txtServiceCode.Tag);
                    dimSize = _tempDatatable.Rows[_count]["Dim/Weight"].ToString();
                    // The unit price is looked up by matching sizeDesc to the row's Dim/Weight:
                    // service code "SD" takes priceZone4 and any other code takes priceZone5. When
                    // no entry matches, amDefault stays 0.
                    if (Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(dimSize)).Any())
                    {
                        if ("SD".Equals(serviceCode))
                        {
                            amDefault = Master.oMasterData.RateSurcharge
                                .Where(x => x.sizeDesc.Equals(dimSize))
                                .Select(x => x.priceZone4)
                                .FirstOrDefault();
                        }
                        else
                        {
                            amDefault = Master.oMasterData.RateSurcharge
                                .Where(x => x.sizeDesc.Equals(dimSize))
                                .Select(x => x.priceZone5)
                                .FirstOrDefault();
                        }
                    }

                    _temp.Length = 0;

                    _temp.Append(Convert.ToString(_tempDatatable.Rows[_count]["Packaging"]));

                    // Cut string
                    arrPackagings = _temp.ToString().Split('/');
                    // Packaging holds an amount and a flag separated by '/', e.g. "20.00/Y" gives
                    // packaing 20 and checkVat true, while "20.00/N" gives false.
                    packaing = ParseUtil.ParseStringToFormatNumberDouble(arrPackagings[0]);

                    // The Packaging text must contain a '/', because a value without one leaves
                    // arrPackagings with a single element and indexing [1] throws.
                    if (arrPackagings[1] == "Y")
                        checkVat = true;
                    else
                        checkVat = false;

                    _temp.Length = 0;

                    strAmountReal = Convert.ToString(_tempDatatable.Rows[_count]["No"]);

                    var boxSize = Convert.ToString(_tempDatatable.Rows[_count]["Box Size"]);
                    var sizeDim = Convert.ToString(_tempDatatable.Rows[_count]["Dim/Weight"]);
                    var qr = Convert.ToString(_tempDatatable.Rows[_count]["PriceSchemeId"]);

                    dblQty = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Weight"].ToString());
                    dbPUP = ParseUtil.ParseStringToFormatNumberDouble(amDefault.ToString());
                    double packaging_Process = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Vat"].ToString());
                    double discount_Process = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Disc"].ToString());

                    strSubpkg = _tempDatatable.Rows[_count]["SubPackage"].ToString();
                    intMinitus = ParseUtil.ParseStringToFormatNumberInterger(_tempDatatable.Rows[_count]["SumDimension"].ToString());
                    // Convert.ToDateTime throws a FormatException when the CreatedDate text is
                    // empty or not a date, which stops the rebuild partway with the grid already
                    // cleared.
                    dtCreatedDate = Convert.ToDateTime(_tempDatatable.Rows[_count]["CreatedDate"].ToString());
                    strSamplePkg = _tempDatatable.Rows[_count]["SamplePkg"].ToString();

                    var rasSurcharge = 0.00d;
                    if (!chSD.Checked)
                    {
                        var packageType = Master.oMasterData?
                        .RateSurcharge?
                        .FirstOrDefault(x => x.sizeDesc == sizeDim)?
                        .packageType;
                        if (!string.IsNullOrWhiteSpace(packageType))
                        {
                            if (RASExtesnsion.ForceRAS(
                            txtPostalCode.Text,
                            txtPostalCode.Tag.ToString(),
                            packageType))
                            {
                                rasSurcharge = (double)RASExtesnsion.GetRASPrice(
                                txtPostalCode.Text,
                                txtPostalCode.Tag.ToString(),
                                packageType,
                                (decimal)dblQty);
                            }
                            else
                            {
                                if (!_isRasRebate)
                                {
                                    rasSurcharge = (double)RASExtesnsion.GetRASPrice(
                                        txtPostalCode.Text,
                                        txtPostalCode.Tag.ToString(),
                                        packageType,
                                        (decimal)dblQty);
                                }
                            }
                        }
                    }

                    // Sample Pkg
                    samplePkg = strSamplePkg == "Y";
                    // The fuel charge is fetched per row from the sender phone and the postal-code
                    // id, so each row carries its own AFC amount and the totals later sum these
                    // cells.
                    var afc = (double)FuelExtension.GetFuelCharge(
                    senderPhone,
                     txtPostalCode.Tag.ToString());
                    // Add Row
                    DataGridViewAddRows(boxSize, dblQty, sizeDim, dbPUP, packaing, checkVat, packaging_Process, discount_Process, strSubpkg, intMinitus, dtCreatedDate, samplePkg, qr);
                    // RAS and AFC are written by index _count, which relies on the grid being
                    // empty before the loop and on each DataGridViewAddRows call appending exactly
                    // one row.
                    dgvLicensePlate["RAS", _count].Value = Strings.FormatNumber(rasSurcharge, 2);
                    dgvLicensePlate["AFC", _count].Value = Strings.FormatNumber(afc, 2);

                }

                // The tables are disposed once the grid has been rebuilt; none of them is read
                // after this point.
                _tempDatatable.Dispose();
                _tempDatatablePBR.Dispose();
                _tempDatatableStorePBR.Dispose();
                _dtCoupon.Dispose();
            }
            else if (!chSD.Checked && dgvLicensePlate.Rows.Count > 0)
            {
                // The same snapshot is taken here so the grid can be cleared and rebuilt with
                // prices from the freight-charge service.
                for (int rowIndex = 0; rowIndex < dgvLicensePlate.Rows.Count; rowIndex++)
                {
                    DataRow dr_2 = _tempDatatable.NewRow();
                    dr_2["No"] = dgvLicensePlate.Rows[rowIndex].Cells["No"].Value;
                    dr_2["Box Size"] = dgvLicensePlate.Rows[rowIndex].Cells[1].Value;
                    dr_2["Weight"] = dgvLicensePlate.Rows[rowIndex].Cells["Weight"].Value;
                    dr_2["Dim/Weight"] = dgvLicensePlate.Rows[rowIndex].Cells[3].Value;
                    dr_2["Surcharge"] = dgvLicensePlate.Rows[rowIndex].Cells["Surcharge"].Value;
                    dr_2["PBR"] = dgvLicensePlate.Rows[rowIndex].Cells["PBR"].Value;
                    dr_2["PBR_FEE"] = dgvLicensePlate.Rows[rowIndex].Cells["PBR_FEE"].Value;
                    dr_2["Packaging"] = dgvLicensePlate.Rows[rowIndex].Cells["Packaging"].Value;
                    dr_2["Vat"] = dgvLicensePlate.Rows[rowIndex].Cells["Vat"].Value;
                    dr_2["Disc"] = dgvLicensePlate.Rows[rowIndex].Cells["Disc"].Value;
                    dr_2["Total"] = dgvLicensePlate.Rows[rowIndex].Cells["Total"].Value;
                    dr_2["SubPackage"] = dgvLicensePlate.Rows[rowIndex].Cells["SubPackage"].Value;
                    dr_2["SumDimension"] = dgvLicensePlate.Rows[rowIndex].Cells["SumDimension"].Value;
                    dr_2["Delete"] = dgvLicensePlate.Rows[rowIndex].Cells["Delete"].Value;
                    dr_2["CreatedDate"] = dgvLicensePlate.Rows[rowIndex].Cells["CreatedDate"].Value;
                    dr_2["SamplePkg"] = dgvLicensePlate.Rows[rowIndex].Cells["SamplePkg"].Value;
                    dr_2["PriceSchemeId"] = dgvLicensePlate.Rows[rowIndex].Cells["PriceSchemeId"].Value;
                    _tempDatatable.Rows.Add(dr_2);

                }

                dgvLicensePlate.Rows.Clear();
                for (_count = 0; _count < _tempDatatable.Rows.Count; _count++)
                {
                    // Cut string
                    _temp.Length = 0;
                    _temp.Append(Convert.ToString(_tempDatatable.Rows[_count]["Packaging"]));
                    arrPackagings = _temp.ToString().Split('/');
                    packaing = ParseUtil.ParseStringToFormatNumberDouble(arrPackagings[0]);
                    // The same "amount/flag" Packaging format applies; "Y" after the slash sets
                    // checkVat.
                    checkVat = arrPackagings[1] == "Y";

                    _temp.Length = 0;

                    strAmountReal = Convert.ToString(_tempDatatable.Rows[_count]["No"]);

                    dblQty = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Weight"].ToString());
                    var boxSize = Convert.ToString(_tempDatatable.Rows[_count]["Box Size"]);
                    var sizeDim = Convert.ToString(_tempDatatable.Rows[_count]["Dim/Weight"]);
                    double packaging_Process = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Vat"].ToString());
                    double discount_Process = ParseUtil.ParseStringToFormatNumberDouble(_tempDatatable.Rows[_count]["Disc"].ToString());

                    strSubpkg = _tempDatatable.Rows[_count]["SubPackage"].ToString();
                    intMinitus = ParseUtil.ParseStringToFormatNumberInterger(_tempDatatable.Rows[_count]["SumDimension"].ToString());
                    dtCreatedDate = Convert.ToDateTime(_tempDatatable.Rows[_count]["CreatedDate"].ToString());
                    strSamplePkg = _tempDatatable.Rows[_count]["SamplePkg"].ToString();
                    samplePkg = strSamplePkg == "Y";

                    var rasSurcharge = 0.00d;
                    if (!chSD.Checked)
                    {
                        var packageType = Master.oMasterData?
                        .RateSurcharge?
                        .FirstOrDefault(x => x.sizeDesc == sizeDim)?
                        .packageType;
                        if (!string.IsNullOrWhiteSpace(packageType))
                        {
                            // The RAS price is charged when ForceRAS says so for this postal code
                            // and package type. Otherwise it is charged only while _isRasRebate is
                            // false. A size with no rate-surcharge entry or a blank packageType
                            // leaves the RAS at 0.
                            if (RASExtesnsion.ForceRAS(
                            txtPostalCode.Text,
                            txtPostalCode.Tag.ToString(),
                            packageType))
                            {
                                rasSurcharge = (double)RASExtesnsion.GetRASPrice(
                                txtPostalCode.Text,
                                txtPostalCode.Tag.ToString(),
                                packageType,
                                (decimal)dblQty);
                            }
                            else
                            {
                                if (!_isRasRebate)
                                {
                                    rasSurcharge = (double)RASExtesnsion.GetRASPrice(
                                        txtPostalCode.Text,
                                        txtPostalCode.Tag.ToString(),
                                        packageType,
                                        (decimal)dblQty);
                                }
                            }
                        }
                    }
                    // The fuel charge is computed per row exactly as in the SD branch.
                    var afc = (double)FuelExtension.GetFuelCharge(
                        senderPhone,
                        txtPostalCode.Tag.ToString());

                    var postalCodeId = txtPostalCode.Tag.ToString();
                    var serviceCode = txtServiceCode.Text;
                    // A blank COD amount is sent as 0; any other text goes through ParseUtil.
                    var CodAmount = string.IsNullOrWhiteSpace(txtCodAmount.Text) ? 0.00m
                        : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text); ;
                    // The request carries the row's Dim/Weight as DimPackageId, together with the
                    // form-wide postal code, service code, COD amount, tier member and MSP flag.
                    // Every row therefore differs only by its dimension.
                    var request = new FreightChargeRequest
                    {
                        DimPackageId = sizeDim,
                        PostalCodeId = postalCodeId,
                        ServiceCode = serviceCode,
                        CodAmount = CodAmount,
                        TierMember = _tierMember,
                        ShipmentMSP = _shipmentType.IsMspShipment()
                    };
                    // The service response supplies both the unit price (FreightCharge) and the
                    // PriceSchemeId stored on the re-added row, in place of the scheme id copied
                    // from the old row.
                    var response = PackageExtension.RetrieveSurchargeTransportation(request);
                    // Add Row
                    DataGridViewAddRows(boxSize, dblQty, sizeDim, response.FreightCharge, packaing, checkVat, packaging_Process, discount_Process, strSubpkg, intMinitus, dtCreatedDate, samplePkg, response.PriceSchemeId);
                    // As in the SD branch, the just-added row is addressed by _count.
                    dgvLicensePlate["RAS", _count].Value = Strings.FormatNumber(rasSurcharge, 2);
                    dgvLicensePlate["AFC", _count].Value = Strings.FormatNumber(afc, 2);
                }

                _tempDatatable.Dispose();
                _tempDatatablePBR.Dispose();
                _tempDatatableStorePBR.Dispose();
                _dtCoupon.Dispose();
            }

            // Add Surcharge Air
            _count = dgvLicensePlate.Rows.Count;
            dbSD = 0;
            for (int rowIndex = 0; rowIndex < dgvLicensePlate.Rows.Count; rowIndex++)
                dbSD += Convert.ToDouble(dgvLicensePlate["Total", rowIndex].Value);

            string VASID = "SVAM";

            dblFuel = 0;
            if (chAM.Checked)
            {
                // The AM surcharge is the unit price of the "SVAM" value-added service times the
                // number of rows, e.g. a unit price of 50 with 3 rows gives 150. When no such
                // service exists, FirstOrDefault yields 0.
                double amprice = Master.oMasterData.vas.Where(x => x.vasId.Equals(VASID)).Select(x => x.unitPrice).FirstOrDefault();
                dblFuel = amprice * _count;
            }

            txtSurAM.Text = Strings.FormatNumber(dblFuel, 2);
            dbSD += dblFuel;

            // Add Surcharge Pick up charge
            dbAmountPrice = 0;
            // The pickup charge is summed per row from the row's Size cell and the postal-code id.
            if (chPUP.Checked)
            {
                for (int rowIndex = 0; rowIndex < dgvLicensePlate.Rows.Count; rowIndex++)
                {
                    // Value.ToString() throws when a row's Size cell is empty (null).
                    string sizeDesc = dgvLicensePlate["Size", rowIndex].Value.ToString();
                    dbAmountPrice += RetrieveSurchargePickup(txtPostalCode.Tag.ToString(), sizeDesc);
                }
            }

            dbSD += dbAmountPrice;
            txtSurPUP.Text = Strings.FormatNumber(dbAmountPrice, 2);

            // Add Extract care
            dbDeclareValue = string.IsNullOrWhiteSpace(txtDeclareValue.Text) ? 0.00 : Convert.ToDouble(txtDeclareValue.Text.Replace(",", string.Empty));

            if (dbDeclareValue > 0)
            {
                double dbvat = 0;
                double fee = 0;
                // CalculateExtraCareServiceFee returns the fee and passes its VAT back through
                // dbvat, and both are added to the total and shown together.
                fee = dbDeclareValue.CalculateExtraCareServiceFee(ref dbvat);

                dbSD = dbSD + fee + dbvat;

                txtSurINSUR.Text = Strings.FormatNumber((fee + dbvat), 2);
            }
            else
                txtSurINSUR.Text = Strings.FormatNumber(0, 2);

            dbCOD = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
            codAccount = txtAccountCode.Text;

            // SetCODSurcharge refreshes the shared Master COD rate and minimum before the COD fee
            // is computed.
            SetCODSurcharge();
            // The COD fee is charged only for a positive COD amount and only when the profile's
            // codpEnable is off. In every other case the box shows 0.00 and nothing is added.
            if (dbCOD > 0 && !Master.oMasterData.Profile.codpEnable)
            {
                double dbvat = 0;
                double fee = 0;
                fee = dbCOD.CODSurcharge(ref dbvat);

                dbSD = dbSD + fee + dbvat;

                txtSurCOD.Text = Strings.FormatNumber((fee + dbvat), 2);
            }
            else
                txtSurCOD.Text = Strings.FormatNumber(0, 2);



            // The RAS total and its highlight are updated only when chSD is unchecked; in SD mode
            // txtSurRSA keeps whatever it showed before.
            if (!chSD.Checked)
            {
                // The RAS box shows the sum of the formatted RAS cells, and any positive sum
                // switches the panel to the highlight colour.
                double raseDafault = dgvLicensePlate.Rows
                    .Cast<DataGridViewRow>()
                    .Sum(x => Convert.ToDouble(x.Cells["RAS"].Value));
                txtSurRSA.Text = Strings.FormatNumber(raseDafault, 2);
                if (raseDafault > 0)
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
            }

            // The fuel total is the sum of every row's AFC cell and gets the same highlight rule
            // as RAS.
            double fuelSurcharge = dgvLicensePlate.Rows
                .Cast<DataGridViewRow>()
                .Sum(x => Convert.ToDouble(x.Cells["AFC"].Value));
            txtFuelCost.Text = Strings.FormatNumber(fuelSurcharge, 2);
            if (fuelSurcharge > 0)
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

            // The grand total is dbSD: row totals plus the AM, pickup, extra-care and COD amounts.
            // The RAS and AFC sums above are displayed in their own boxes but are not added here.
            grandTotal = dbSD;
            lblGrandTotal.Text = Strings.FormatNumber(grandTotal, 2);
        }

        /// <summary>
        /// Sets the shared Master.surcharge and Master.minimunsurcharge from the current member's
        /// values when a member is loaded. Otherwise it falls back to CODConst.CODPercentageDefault
        /// with a minimum of 0.
        /// </summary>
        private void SetCODSurcharge()
        {
            if (Master.oMember != null)
            {
                Master.surcharge = ParseUtil.ParseStringToFormatNumberDouble(Master.oMember.Surcharge.ToString());
                Master.minimunsurcharge = ParseUtil.ParseStringToFormatNumberDouble(Master.oMember.MinimumSurcharge.ToString());
            }
            else
            {
                Master.surcharge = CODConst.CODPercentageDefault;
                Master.minimunsurcharge = 0;
            }
        }

        /// <summary>
        /// Returns the pickup charge for one package size at one postal code, or 0 when the size
        /// has no rate-surcharge entry.
        /// </summary>
        private double RetrieveSurchargePickup(string postalCodeId, string sizeDesc)
        {
            double dblAmount = 0;
            string strPriceZone = Master.oMasterData.PostalCode
                .Where(x => x.postalCodeId.Equals(postalCodeId))
                .Select(x => x.pricezone)
                .FirstOrDefault();
            // A postal code that is unknown or has no price zone is treated as zone "UPC".
            if (string.IsNullOrWhiteSpace(strPriceZone))
                strPriceZone = "UPC";

            var item7 = Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(sizeDesc))
                .FirstOrDefault();
            if (item7 != null)
            {
                // Only zone "BKK" takes pupZone1 and every other zone takes pupZone2, so an
                // unknown postal code (defaulted to "UPC") is charged pupZone2.
                dblAmount = "BKK".Equals(strPriceZone) ? item7.pupZone1 : item7.pupZone2;
            }

            return dblAmount;
        }

        /// <summary>
        /// Resets the whole entry form for a new shipment: surcharge and total boxes go to zero,
        /// the RAS and AFC panels go back to the colours CalculatePriceSD uses for a zero amount,
        /// and the receiver, route, account and package fields are emptied.
        /// </summary>
        private void ClearTextDetail()
        {
            txtSurAM.Text = "0.00";
            txtSurPUP.Text = "0.00";
            txtFuelCost.Text = "0.00";
            txtSurRSA.Text = "0.00";

            pnlRAS.BackColor = Color.White;
            lblRASView.BackColor = Color.White;
            lblRASView.ForeColor = Color.Black;
            lblRASBaht.BackColor = Color.White;
            lblRASBaht.ForeColor = Color.FromArgb(76, 73, 72);
            txtSurRSA.BackColor = Color.WhiteSmoke;
            txtSurRSA.ForeColor = Color.Black;

            pnlAFC.BackColor = Color.White;
            lblFuelCostView.BackColor = Color.White;
            lblFuelCostView.ForeColor = Color.Black;
            lblFuelCostBaht.BackColor = Color.White;
            lblFuelCostBaht.ForeColor = Color.FromArgb(76, 73, 72);
            txtFuelCost.BackColor = Color.WhiteSmoke;
            txtFuelCost.ForeColor = Color.Black;

            txtSurINSUR.Text = "0.00";
            txtSurCOD.Text = "0.00";
            txtConsignmentNo.Text = string.Empty;

            txtReceiverName.Text = string.Empty;
            txtPostalCode.Text = string.Empty;
            // The postal-code Tag is set to an empty string rather than null, so the
            // Tag.ToString() calls in the price code keep working after a reset.
            txtPostalCode.Tag = string.Empty;
            chPUP.Checked = false;
            chAM.Checked = false;
            // The AM option is unchecked and disabled, so its surcharge stays 0 until it is
            // enabled again.
            chAM.Enabled = false;
            lblQty.Text = "0";
            txtDeliveryRoute.Text = string.Empty;
            txtLinehaulRoute.Text = string.Empty;
            lblAddress.Text = string.Empty;
            lblQty.Text = "0";
            lblGrandTotal.Text = "0.00";
            txtDeclareValue.Text = "0";
            txtCodAmount.Text = "0";

            txtAccountCode.Text = string.Empty;
            txtAccountCode.Tag = string.Empty;

            txtCODPercentage.Text = string.Empty;

            txtSealNo.Text = string.Empty;

            chPackaging.Checked = false;
            lblPackaging.BackColor = Color.White;
            chPackaging.BackColor = Color.White;
            chPackaging.ForeColor = LicensePlateConst.ClickColor;

            // Clearing the rows makes the next price calculation produce zero row-based amounts.
            dgvLicensePlate.Rows.Clear();

            // checkFirstAddPkg and adjustDay go back to their starting values together with the
            // grid, so the next package added is treated as the first.
            checkFirstAddPkg = true;
            adjustDay = 0;

            chPBR.Checked = false;

            EnableCouponButton(false);
            txtDiscount.Text = "0.00";
            // The goods type and unit combo boxes go back to fixed default items.
            cboGoodsType.SelectedItem = "ไซส์";
            cboGoodsUnit.SelectedItem = "ชิ้น";

            // Placeholders are applied last, after every text box has been emptied.
            this.SetPlaceHolder();
        }

        /// <summary>
        /// Removes the selection highlight from the size labels in pnlPackage and unchecks and
        /// restyles the packaging option.
        /// </summary>
        private void ClearPackageDetail()
        {
            // Only direct children of pnlPackage are visited, and only labels whose name contains
            // "lblSize" are reset to ButtonFace on black.
            foreach (Control y in pnlPackage.Controls)
            {
                if (y is Label)
                {
                    if (y.Name.Contains("lblSize"))
                    {
                        y.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                        y.ForeColor = Color.Black;
                    }
                }
            }

            chPackaging.Checked = false;
            lblPackaging.BackColor = Color.White;
            chPackaging.BackColor = Color.White;
            chPackaging.ForeColor = LicensePlateConst.ClickColor;
        }

        /// <summary>
        /// Resets the size labels like ClearPackageDetail, but leaves the packaging option alone
        /// and may also clear the shared size selection.
        /// </summary>
        private void ClearPackageDetailOther()
        {
            foreach (Control y in pnlPackage.Controls)
            {
                if (y is Label)
                {
                    if (y.Name.Contains("lblSize"))
                    {
                        y.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                        y.ForeColor = Color.Black;
                    }
                }
            }

            // Master.sizeId is cleared only while the size lock is off, so a locked size carries
            // over to the next package.
            if (chkLockSize.Checked == false)
            {
                Master.sizeId = string.Empty;
            }


        }
    }
}
