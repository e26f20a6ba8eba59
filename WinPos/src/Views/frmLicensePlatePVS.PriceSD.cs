/*
 * Reprices every package row in the license-plate grid, adds the form's surcharges into a grand
 * total, and resets the form. CalculatePriceSD copies each grid row into a DataTable, clears the
 * grid, and rebuilds every row through DataGridViewAddRows with a new freight charge. When chSD is
 * checked, that charge comes from the RateSurcharge zone prices; otherwise it comes from
 * PackageExtension.RetrieveSurchargeTransportation. It then adds the row totals to the AM, pickup,
 * insurance and COD surcharges, and shows RAS and fuel totals next to them.
 * RetrieveSurchargePickup prices pickup per size, SetCODSurcharge refreshes the shared Master COD
 * rates, and ClearTextDetail puts every field, flag and highlight back to empty.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Const;
using WinPos.Extensions;
using WinPos.Models;
using System.Drawing.Printing;
using log4net;
using System.Net.Http;

using WinPos.Views;
using WinPos.Models.Shipment;
using ThaiNationalIDCard;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        /// <summary>
        /// Both pricing branches follow the same order: snapshot the rows, clear the grid, then
        /// re-add them, because DataGridViewAddRows appends to the same grid being read. When the
        /// grid is empty, neither branch runs and only the surcharge totals are recomputed over
        /// zero rows. Whenever rows exist, txtPostalCode.Tag must be non-null, since ToString is
        /// called on it for each row.
        /// </summary>
        private void CalculatePriceSD()
        {

            double FullCharge;
            double discount;
            string strsplitter;
            string dimSize;
            double VAT;
            double Weight;
            string No;

            int SumDimension;
            DateTime CreatedDate;

            bool OurPkgAm;
            bool isSamplePkg;
            double MixPkgAm;
            string collection;
            string subPackage;
            double dblPackagedPrice;
            DataTable dtData = new DataTable();
            DataTable dtSubSize = new DataTable();
            DataTable dtSizeSub = new DataTable();
            DataTable dtSizeSD = new DataTable();

            DataRow drNew;
            int j;

            StringBuilder sb = new StringBuilder();

            // CreateTableDgvLP gives dtData the grid's column layout, so each cell value can be
            // copied into a column with the same name.
            dtData = CreateTableDgvLP();

            dtSizeSD = CreateTableDgvLP();


            // The fixed-rate path: the freight charge is read straight from the RateSurcharge
            // table instead of asking the transportation service.
            if (this.chSD.Checked && this.dgvLicensePlate.Rows.Count > 0)
            {

                j = 0;
                while (j < this.dgvLicensePlate.Rows.Count)
                {
                    drNew = dtData.NewRow();
                    drNew["No"] = this.dgvLicensePlate.Rows[j].Cells["No"].Value;
                    // "Box Size" and "Dim/Weight" are read by position (columns 1 and 3) rather
                    // than by name, so reordering the grid's columns would copy the wrong values.
                    drNew["Box Size"] = this.dgvLicensePlate.Rows[j].Cells[1].Value;
                    drNew["Weight"] = this.dgvLicensePlate.Rows[j].Cells["Weight"].Value;
                    drNew["Dim/Weight"] = this.dgvLicensePlate.Rows[j].Cells[3].Value;
                    drNew["Surcharge"] = this.dgvLicensePlate.Rows[j].Cells["Surcharge"].Value;
                    drNew["PBR"] = this.dgvLicensePlate.Rows[j].Cells["PBR"].Value;
                    drNew["PBR_FEE"] = this.dgvLicensePlate.Rows[j].Cells["PBR_FEE"].Value;
                    drNew["Packaging"] = this.dgvLicensePlate.Rows[j].Cells["Packaging"].Value;
                    drNew["Vat"] = this.dgvLicensePlate.Rows[j].Cells["Vat"].Value;
                    drNew["Disc"] = this.dgvLicensePlate.Rows[j].Cells["Disc"].Value;
                    drNew["Total"] = this.dgvLicensePlate.Rows[j].Cells["Total"].Value;
                    drNew["SubPackage"] = this.dgvLicensePlate.Rows[j].Cells["SubPackage"].Value;
                    drNew["SumDimension"] = this.dgvLicensePlate.Rows[j].Cells["SumDimension"].Value;
                    drNew["Delete"] = this.dgvLicensePlate.Rows[j].Cells["Delete"].Value;
                    drNew["CreatedDate"] = this.dgvLicensePlate.Rows[j].Cells["CreatedDate"].Value;
                    drNew["SamplePkg"] = this.dgvLicensePlate.Rows[j].Cells["SamplePkg"].Value;
                    drNew["PriceSchemeId"] = this.dgvLicensePlate.Rows[j].Cells["PriceSchemeId"].Value;
                    dtData.Rows.Add(drNew);

                    j += 1;

                }


                // The clear must come after the copy loop; the rebuilt rows come only from dtData.
                this.dgvLicensePlate.Rows.Clear();

                j = 0;
                while (j < dtData.Rows.Count)
                {

                    // Reset for each row, so a size with no RateSurcharge match is priced at 0
                    // instead of inheriting the previous row's charge.
                    FullCharge = 0d;

                    string postalCodeId = ParseUtil.ParseObjectToString(txtServiceCode.Tag);
                    dimSize = dtData.Rows[j]["Dim/Weight"].ToString();
                    if (Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(dimSize)).Any())
                    {
                        // The service-code tag picks the zone column. For example, tag "SD" reads
                        // priceZone4, while any other value, including an empty tag, reads
                        // priceZone5. If several entries share the same sizeDesc, the first one
                        // wins.
                        if ("SD".Equals(postalCodeId))
                        {
                            FullCharge = Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(dimSize)).Select(x => x.priceZone4).FirstOrDefault();
                        }
                        else
                        {
                            FullCharge = Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(dimSize)).Select(x => x.priceZone5).FirstOrDefault();
                        }
                    }


                    collection = dtData.Rows[j]["Packaging"].ToString();
                    strsplitter = collection;
                    // Packaging is stored as "price/flag". For example, "25.00/Y" gives a
                    // packaging price of 25 and OurPkgAm = true. A value without a '/' throws at
                    // values[1].
                    string[] values = strsplitter.Split('/');
                    dblPackagedPrice = ParseUtil.ParseStringToFormatNumberDouble(values[0]);

                    MixPkgAm = dblPackagedPrice;
                    if (values[1] == "Y")
                        OurPkgAm = true;
                    else
                        OurPkgAm = false;

                    No = dtData.Rows[j]["No"].ToString();
                    string Size = dtData.Rows[j]["Box Size"].ToString();
                    string sizeDim = dtData.Rows[j]["Dim/Weight"].ToString();
                    string priceSchemeId = dtData.Rows[j]["PriceSchemeId"].ToString();
                    Weight = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Weight"].ToString());
                    FullCharge = ParseUtil.ParseStringToFormatNumberDouble(FullCharge.ToString());
                    VAT = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Vat"].ToString());
                    discount = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Disc"].ToString());
                    subPackage = dtData.Rows[j]["SubPackage"].ToString();
                    SumDimension = ParseUtil.ParseStringToFormatNumberInterger(dtData.Rows[j]["SumDimension"].ToString());
                    // Convert.ToDateTime parses with the current culture. An empty cell (DBNull
                    // becomes "") throws a FormatException.
                    CreatedDate = Convert.ToDateTime(dtData.Rows[j]["CreatedDate"].ToString());
                    collection = dtData.Rows[j]["SamplePkg"].ToString();
                    double RAS = 0.0;
                    if (!chSD.Checked)
                    {
                        string pkgType = Master.oMasterData?.RateSurcharge?.FirstOrDefault(x => x.sizeDesc == sizeDim)?.packageType;
                        if (!string.IsNullOrWhiteSpace(pkgType))
                        {
                            if (RASExtesnsion.ForceRAS(txtPostalCode.Text, txtPostalCode.Tag.ToString(), pkgType))
                            {
                                RAS = (double)RASExtesnsion.GetRASPrice(this.txtPostalCode.Text, this.txtPostalCode.Tag.ToString(), pkgType, (decimal)Weight);
                            }
                            else
                            {
                                if (!_isRasRebate)
                                {
                                    RAS = (double)RASExtesnsion.GetRASPrice(this.txtPostalCode.Text, this.txtPostalCode.Tag.ToString(), pkgType, (decimal)Weight);
                                }
                            }
                        }
                    }
                    // Only an exact "Y" marks a sample package; blank or lower-case values count
                    // as false.
                    isSamplePkg = (collection == "Y");

                    // The fuel charge depends only on senderPhone and the postal-code tag, not on
                    // the row, so every row in one call is given the same arguments.
                    double AFC = (double)FuelExtension.GetFuelCharge(senderPhone, this.txtPostalCode.Tag.ToString());

                    this.dgvLicensePlate.Rows[j].Cells["RAS"].Value = Strings.FormatNumber(RAS, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
                    this.dgvLicensePlate.Rows[j].Cells["AFC"].Value = Strings.FormatNumber(AFC, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

                    // This path keeps the row's stored PriceSchemeId. Width, length and height
                    // come from the form's text boxes, not from the row, so every rebuilt row
                    // receives the same three values.
                    this.DataGridViewAddRows(Size, Weight, sizeDim, FullCharge, MixPkgAm, OurPkgAm, VAT, discount, subPackage, SumDimension, CreatedDate, isSamplePkg, priceSchemeId, ParseUtil.ParseStringToFormatNumberInteger(txtWidth.Text), ParseUtil.ParseStringToFormatNumberInteger(txtLength.Text), ParseUtil.ParseStringToFormatNumberInteger(txtHeight.Text), 0d, 0d, 0d, 0d, 0d);


                    j += 1;
                }

                // The DataTables are disposed once all rows have been re-added.
                dtData.Dispose();
                dtSubSize.Dispose();
                dtSizeSub.Dispose();
                dtSizeSD.Dispose();

            }
            else if (!chSD.Checked && this.dgvLicensePlate.Rows.Count > 0)
            {
                // The service-priced path: the rows are copied out in the same way as in the
                // branch above.
                j = 0;
                while (j < this.dgvLicensePlate.Rows.Count)
                {
                    drNew = dtData.NewRow();
                    drNew["No"] = this.dgvLicensePlate.Rows[j].Cells["No"].Value;
                    drNew["Box Size"] = this.dgvLicensePlate.Rows[j].Cells[1].Value;
                    drNew["Weight"] = this.dgvLicensePlate.Rows[j].Cells["Weight"].Value;
                    drNew["Dim/Weight"] = this.dgvLicensePlate.Rows[j].Cells[3].Value;
                    drNew["Surcharge"] = this.dgvLicensePlate.Rows[j].Cells["Surcharge"].Value;
                    drNew["PBR"] = this.dgvLicensePlate.Rows[j].Cells["PBR"].Value;
                    drNew["PBR_FEE"] = this.dgvLicensePlate.Rows[j].Cells["PBR_FEE"].Value;
                    drNew["Packaging"] = this.dgvLicensePlate.Rows[j].Cells["Packaging"].Value;
                    drNew["Vat"] = this.dgvLicensePlate.Rows[j].Cells["Vat"].Value;
                    drNew["Disc"] = this.dgvLicensePlate.Rows[j].Cells["Disc"].Value;
                    drNew["Total"] = this.dgvLicensePlate.Rows[j].Cells["Total"].Value;
                    drNew["SubPackage"] = this.dgvLicensePlate.Rows[j].Cells["SubPackage"].Value;
                    drNew["SumDimension"] = this.dgvLicensePlate.Rows[j].Cells["SumDimension"].Value;
                    drNew["Delete"] = this.dgvLicensePlate.Rows[j].Cells["Delete"].Value;
                    drNew["CreatedDate"] = this.dgvLicensePlate.Rows[j].Cells["CreatedDate"].Value;
                    drNew["SamplePkg"] = this.dgvLicensePlate.Rows[j].Cells["SamplePkg"].Value;
                    drNew["PriceSchemeId"] = this.dgvLicensePlate.Rows[j].Cells["PriceSchemeId"].Value;
                    dtData.Rows.Add(drNew);

                    j += 1;

                }

                this.dgvLicensePlate.Rows.Clear();

                j = 0;
                while (j < dtData.Rows.Count)
                {

                    collection = dtData.Rows[j]["Packaging"].ToString();
                    strsplitter = collection;
                    string[] values = strsplitter.Split('/');
                    dblPackagedPrice = ParseUtil.ParseStringToFormatNumberDouble(values[0]);
                    MixPkgAm = dblPackagedPrice;
                    // Same "price/flag" split as the other branch. Only "Y" after the slash sets
                    // OurPkgAm.
                    OurPkgAm = (values[1] == "Y");

                    No = dtData.Rows[j]["No"].ToString();

                    Weight = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Weight"].ToString());
                    string Size = dtData.Rows[j]["Box Size"].ToString();
                    string sizeDim = dtData.Rows[j]["Dim/Weight"].ToString();
                    VAT = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Vat"].ToString());
                    discount = ParseUtil.ParseStringToFormatNumberDouble(dtData.Rows[j]["Disc"].ToString());
                    subPackage = dtData.Rows[j]["SubPackage"].ToString();
                    SumDimension = ParseUtil.ParseStringToFormatNumberInterger(dtData.Rows[j]["SumDimension"].ToString());
                    CreatedDate = Convert.ToDateTime(dtData.Rows[j]["CreatedDate"].ToString());
                    collection = dtData.Rows[j]["SamplePkg"].ToString();
                    isSamplePkg = (collection == "Y");


                    double RAS = 0.0;

                    // Always true in this branch, so every row's RAS is looked up by the package
                    // type of its Dim/Weight size.
                    if (!chSD.Checked)
                    {
                        string pkgType = Master.oMasterData?.RateSurcharge?.FirstOrDefault(x => x.sizeDesc == sizeDim)?.packageType;
                        // If no RateSurcharge entry matches the size, or its packageType is blank,
                        // RAS stays 0.
                        if (!string.IsNullOrWhiteSpace(pkgType))
                        {
                            // A forced RAS is charged even when _isRasRebate is set; otherwise it
                            // is charged only without the rebate. For example, ForceRAS false with
                            // _isRasRebate true gives RAS 0.
                            if (RASExtesnsion.ForceRAS(txtPostalCode.Text, txtPostalCode.Tag.ToString(), pkgType))
                            {
                                RAS = (double)RASExtesnsion.GetRASPrice(this.txtPostalCode.Text, this.txtPostalCode.Tag.ToString(), pkgType, (decimal)Weight);
                            }
                            else
                            {
                                if (!_isRasRebate)
                                {
                                    RAS = (double)RASExtesnsion.GetRASPrice(this.txtPostalCode.Text, this.txtPostalCode.Tag.ToString(), pkgType, (decimal)Weight);
                                }
                            }
                        }
                    }

                    double AFC = (double)FuelExtension.GetFuelCharge(senderPhone, this.txtPostalCode.Tag.ToString());


                    this.dgvLicensePlate.Rows[j].Cells["RAS"].Value = Strings.FormatNumber(RAS, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
                    this.dgvLicensePlate.Rows[j].Cells["AFC"].Value = Strings.FormatNumber(AFC, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

                    var postZone = txtPostalCode.Tag.ToString();
                    var sSerCode = txtServiceCode.Text;
                    // A blank COD box is sent as 0 instead of being parsed.
                    decimal sCODAmount = string.IsNullOrWhiteSpace(txtCodAmount.Text) ? 0 : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);

                    // The request is built per row, and only DimPackageId changes between rows;
                    // the postal zone, service code, COD amount, tier and MSP flag come from form
                    // state.
                    var serRequest = new FreightChargeRequest()
                    {
                        DimPackageId = sizeDim,
                        PostalCodeId = postZone,
                        ServiceCode = sSerCode,
                        CodAmount = sCODAmount,
                        TierMember = _tierMember,
                        ShipmentMSP = ShipmentExtension.IsMspShipment(this._shipmentType)
                    };

                    var res = PackageExtension.RetrieveSurchargeTransportation(serRequest);

                    // The service's FreightCharge and PriceSchemeId replace the stored ones, so
                    // the row's price scheme is re-derived each time the table is repriced.
                    this.DataGridViewAddRows(Size, Weight, sizeDim, res.FreightCharge, MixPkgAm, OurPkgAm, VAT, discount, subPackage, SumDimension, CreatedDate, isSamplePkg, res.PriceSchemeId, ParseUtil.ParseStringToFormatNumberInteger(txtWidth.Text), ParseUtil.ParseStringToFormatNumberInteger(txtLength.Text), ParseUtil.ParseStringToFormatNumberInteger(txtHeight.Text), 0d, 0d, 0d, 0d, 0d);

                    j += 1;
                }

                dtData.Dispose();
                dtSubSize.Dispose();
                dtSizeSub.Dispose();
                dtSizeSD.Dispose();

            }

            // Row count after the rebuild; it multiplies the per-package AM price below.
            int DataRow = dgvLicensePlate.Rows.Count;
            double GDTotal = 0;
            for (j = 0; j <= this.dgvLicensePlate.Rows.Count - 1; j++)
            {
                GDTotal = GDTotal + Convert.ToDouble(this.dgvLicensePlate["Total", j].Value);
            }

            //SURCHARGE AM

            string VASID = "SVAM";
            double dblSurAM = 0;
            if (chAM.Checked == true)
            {
                // The AM charge is one unit price per package. For example, a unit price of 10
                // with 3 rows gives 30. If no "SVAM" entry exists, FirstOrDefault yields 0.
                double dblPriceAM = Master.oMasterData.vas.Where(x => x.vasId.Equals(VASID)).Select(x => x.unitPrice).FirstOrDefault();
                dblSurAM = Convert.ToDouble(dblPriceAM * DataRow);
            }
            else
            {
                dblSurAM = 0;
            }
            txtSurAM.Text = Strings.FormatNumber(dblSurAM, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
            GDTotal = GDTotal + dblSurAM;
            //SURCHARGE PUP

            double dblSurPUP = 0;
            if (chPUP.Checked == true)
            {
                for (j = 0; j <= this.dgvLicensePlate.Rows.Count - 1; j++)
                {
                    // Reads each row's "Size" cell; a null cell value throws on ToString.
                    string sizeDesc = this.dgvLicensePlate["Size", j].Value.ToString();
                    dblSurPUP = dblSurPUP + RetrieveSurchargePickup(txtPostalCode.Tag.ToString(), sizeDesc);
                }

            }
            GDTotal = GDTotal + dblSurPUP;
            txtSurPUP.Text = Strings.FormatNumber(dblSurPUP, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

            //INSURANCE SURCHARGE
            double declare = string.IsNullOrWhiteSpace(txtDeclareValue.Text) ? 0 : Convert.ToDouble(txtDeclareValue.Text.Replace(",", String.Empty));
            if (declare > 0)
            {
                double vat = 0;
                // The helper returns the fee and passes its VAT out through the ref argument; both
                // are added to the total and shown as one amount.
                var extraCareFee = InsuranceExtension.CalculateExtraCareServiceFee(declare, ref vat);
                GDTotal += extraCareFee + vat;
                this.txtSurINSUR.Text = Strings.FormatNumber(extraCareFee + vat, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
            }
            else {
                this.txtSurINSUR.Text = Strings.FormatNumber(0, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
            }

            double odCodAmtString = ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text);
            string codAcnt = txtAccountCode.Text;
            // Master.surcharge and Master.minimunsurcharge are refreshed from the current member
            // just before the COD fee is computed.
            SetCODSurcharge();
            // A COD fee is charged only for a positive amount when the profile's codpEnable flag
            // is off; otherwise the box shows 0.00.
            if (odCodAmtString > 0 && !Master.oMasterData.Profile.codpEnable)
            {
                double vat = 0;
                var codFee = CODExtension.CODSurcharge(odCodAmtString, ref vat);
                GDTotal += codFee + vat;
                this.txtSurCOD.Text = Strings.FormatNumber(codFee + vat, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
            }
            else
            {
                this.txtSurCOD.Text = Strings.FormatNumber(0, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);
            }

            //SURCHARGE RAS
            if (!chSD.Checked)
            {
                // When chSD is checked, this block is skipped, leaving txtSurRSA and its highlight
                // as they were. The RAS sum is only shown; this method does not add it to GDTotal.
                double dblSurRSA = this.dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["RAS"].Value));
                txtSurRSA.Text = Strings.FormatNumber(dblSurRSA, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

                if (dblSurRSA > 0)
                {
                    this.pnlRAS.BackColor = LicensePlateConst.ClickColor;
                    this.lblRASView.BackColor = LicensePlateConst.ClickColor;
                    this.lblRASView.ForeColor = Color.White;
                    this.lblRASBaht.BackColor = LicensePlateConst.ClickColor;
                    this.lblRASBaht.ForeColor = Color.White;
                    this.txtSurRSA.BackColor = LicensePlateConst.ClickColor;
                    this.txtSurRSA.ForeColor = Color.White;
                }
                else
                {
                    this.pnlRAS.BackColor = Color.White;
                    this.lblRASView.BackColor = Color.White;
                    this.lblRASView.ForeColor = Color.Black;
                    this.lblRASBaht.BackColor = Color.White;
                    this.lblRASBaht.ForeColor = Color.FromArgb(76, 73, 72);
                    this.txtSurRSA.BackColor = Color.WhiteSmoke;
                    this.txtSurRSA.ForeColor = Color.Black;
                }

            }

            // AFC
            double dblAFC = this.dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["AFC"].Value));
            txtFuelCost.Text = Strings.FormatNumber(dblAFC, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

            // Any positive fuel total turns the fuel panel to the click color; zero restores the
            // neutral colors used by ClearTextDetail.
            if (dblAFC > 0)
            {
                this.pnlAFC.BackColor = LicensePlateConst.ClickColor;
                this.lblFuelCostView.BackColor = LicensePlateConst.ClickColor;
                this.lblFuelCostView.ForeColor = Color.White;
                this.lblFuelCostBaht.BackColor = LicensePlateConst.ClickColor;
                this.lblFuelCostBaht.ForeColor = Color.White;
                this.txtFuelCost.BackColor = LicensePlateConst.ClickColor;
                this.txtFuelCost.ForeColor = Color.White;
            }
            else
            {
                this.pnlAFC.BackColor = Color.White;
                this.lblFuelCostView.BackColor = Color.White;
                this.lblFuelCostView.ForeColor = Color.Black;
                this.lblFuelCostBaht.BackColor = Color.White;
                this.lblFuelCostBaht.ForeColor = Color.FromArgb(76, 73, 72);
                this.txtFuelCost.BackColor = Color.WhiteSmoke;
                this.txtFuelCost.ForeColor = Color.Black;
            }

            // The displayed grand total includes row totals plus the AM, pickup, insurance and COD
            // amounts, but not the RAS or fuel sums shown separately.
            lblGrandTotal.Text = Strings.FormatNumber(GDTotal, 2, TriState.UseDefault, TriState.UseDefault, TriState.UseDefault);

        }

        /// <summary>
        /// Stores COD rates in the shared Master fields: the logged-in member's surcharge and
        /// minimum when a member is set, otherwise CODConst's default percentage with a minimum of
        /// 0.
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
        /// Looks up a postal code's price zone, then takes the pickup fee of the RateSurcharge
        /// entry for the given size. If the size has no entry, it returns 0.
        /// </summary>
        private double RetrieveSurchargePickup(string postalCodeId, string sizeDesc)
        {
            double dblSurPUP = 0;
            var priceZone = Master.oMasterData.PostalCode.Where(x => x.postalCodeId.Equals(postalCodeId)).Select(x => x.pricezone).FirstOrDefault();

            // An unknown or blank zone falls back to "UPC", which is then priced like any zone
            // other than "BKK".
            if (string.IsNullOrWhiteSpace(priceZone)) priceZone = "UPC";
            var surcharge = Master.oMasterData.RateSurcharge.Where(x => x.sizeDesc.Equals(sizeDesc)).FirstOrDefault();
            if (surcharge != null)
            {
                // For example, zone "BKK" reads pupZone1, while "UPC" or any other zone reads
                // pupZone2.
                dblSurPUP = ("BKK".Equals(priceZone)) ? surcharge.pupZone1 : surcharge.pupZone2;
            }

            return dblSurPUP;
        }

        /// <summary>
        /// Returns the form to its empty state: surcharge boxes go to 0.00, RAS and fuel lose their
        /// highlight, receiver, route and account fields are emptied, the option boxes are
        /// unchecked, and the grid is cleared.
        /// </summary>
        private void ClearTextDetail()
        {
            this.txtSurAM.Text = "0.00";
            this.txtSurPUP.Text = "0.00";
            this.txtFuelCost.Text = "0.00";
            this.txtSurRSA.Text = "0.00";

            this.pnlRAS.BackColor = Color.White;
            this.lblRASView.BackColor = Color.White;
            this.lblRASView.ForeColor = Color.Black;
            this.lblRASBaht.BackColor = Color.White;
            this.lblRASBaht.ForeColor = Color.FromArgb(76, 73, 72);
            this.txtSurRSA.BackColor = Color.WhiteSmoke;
            this.txtSurRSA.ForeColor = Color.Black;

            this.pnlAFC.BackColor = Color.White;
            this.lblFuelCostView.BackColor = Color.White;
            this.lblFuelCostView.ForeColor = Color.Black;
            this.lblFuelCostBaht.BackColor = Color.White;
            this.lblFuelCostBaht.ForeColor = Color.FromArgb(76, 73, 72);
            this.txtFuelCost.BackColor = Color.WhiteSmoke;
            this.txtFuelCost.ForeColor = Color.Black;

            this.txtSurINSUR.Text = "0.00";
            this.txtSurCOD.Text = "0.00";
            this.txtConsignmentNo.Text = string.Empty;
            this.txtReceiverName.Text = string.Empty;
            this.txtPostalCode.Text = string.Empty;
            // The tag is set to an empty string rather than null, so later
            // txtPostalCode.Tag.ToString() calls do not throw on it.
            this.txtPostalCode.Tag = string.Empty;
            this.chPUP.Checked = false;
            this.chAM.Checked = false;
            // AM is both unchecked and disabled, so no AM surcharge can be picked until other code
            // enables it again.
            this.chAM.Enabled = false;
            this.lblQty.Text = "0";
            this.txtDeliveryRoute.Text = string.Empty;
            this.txtLinehaulRoute.Text = string.Empty;
            this.lblAddress.Text = string.Empty;
            this.lblQty.Text = "0";
            this.lblGrandTotal.Text = "0.00";
            this.txtDeclareValue.Text = "0";
            this.txtCodAmount.Text = "0";
            this.txtAccountCode.Text = string.Empty;
            this.txtAccountCode.Tag = string.Empty;
            this.txtCODPercentage.Text = string.Empty;
            this.txtSealNo.Text = string.Empty;
            this.chPackaging.Checked = false;
            this.lblPackaging.BackColor = Color.White;
            this.chPackaging.BackColor = Color.White;
            this.chPackaging.ForeColor = LicensePlateConst.ClickColor;
            this.dgvLicensePlate.Rows.Clear();
            // Reset together with the grid clear, so the next package added is treated as the
            // first one again.
            checkFirstAddPkg = true;
            this.chPBR.Checked = false;
            EnableCouponButton(false);
            this.txtDiscount.Text = "0.00";
            this.cboGoodsType.SelectedItem = "ไซส์";
            this.cboGoodsUnit.SelectedItem = "ชิ้น";

            // Runs last, after every text box has been emptied.
            SetPlaceHolder();
        }
    }
}
