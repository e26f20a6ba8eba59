/*
 * Builds and prices the parcel list of one consignment in a Windows Forms form, with a "SFPRICE"
 * price scheme priced through SFService.GetPricePVS. The load step takes the consignment number
 * from Tag and fetches its details when one is given. Each add appends a grid row from the keyed
 * dimensions and the weight field, then CalculatePrice reprices every "SFPRICE" row, writes the
 * charges back into named cells, and sums them with the pickup, insurance and COD fees into
 * lblGrandTotal. The grid cells are the shared state: pricing reads back strings that the row
 * builder wrote, such as the "/Y" packaging suffix. The recipient-paid and MSP checks toggle
 * checkboxes and rewrite _shipmentType, which later adds use for a new row's size and price
 * scheme.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Properties;
using WinPos.Services;
using WinPos.Services.SF;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        private string _mobile = string.Empty;
        private string _shipmentType = string.Empty;
        private string _serviceCode = string.Empty;
        private string _serviceCodeTag = string.Empty;
        private string _promotionProfile, _promotionCode, _promotionPurpose, _promotionName, _promotionExpirationLabel, _promotionNote;
        private string _packageTypeToIMP = string.Empty;
        private string _userType = string.Empty;
        private string _remarkFromTruckLoad = string.Empty;
        private decimal? _promotionDiscount;
        private decimal _surchageFromTruckLoad;
        private DateTime? _createdDateToIMP;
        /// <summary>
        /// Set on load; a null value marks the form as on time.
        /// </summary>
        private DateTime? cutoffTime;
        /// <summary>
        /// While isUseCoupon is true, adding any parcel row disables the coupon button.
        /// </summary>
        private bool isUseCoupon, isUseDiscount;
        public bool isUsePromotion { get; set; } = false;
        private List<string> _packageList = new List<string>();
        private Stopwatch swGetCustomerLoyalty = new Stopwatch();

        public frmLicensePlatePVS()
        {
            InitializeComponent();
            // Every cell lookup in this class uses these names, so renaming one here breaks
            // DataGridViewAddRows and CalculatePrice. Each column's header text is the same as its
            // name.
            foreach (string column in new[] { "No", "Size", "Weight", "DimWt", "Surcharge", "PBR", "PBR_FEE", "RAS", "AFC", "Packaging", "Vat", "Disc", "Total", "SubPackage", "SumDimension", "Delete", "CreatedDate", "SamplePkg", "PriceSchemeId", "Width", "Length", "Height", "ChargeableWeight" })
                dgvLicensePlate.Columns.Add(column, column);
        }

        private void frmLicensePlatePVS_Load(object sender, EventArgs e)
        {
            // Clearing runs first, so the details fetched for a given consignment are not wiped
            // afterwards.
            ClearTextDetail();
            txtConsignmentNo.Text = Tag?.ToString();
            // A form opened without a Tag gets an empty consignment box that stays editable, and
            // no shipment lookup is made.
            txtConsignmentNo.ReadOnly = !string.IsNullOrWhiteSpace(txtConsignmentNo.Text);
            if (txtConsignmentNo.ReadOnly)
                RetrieveShipmentDetail(txtConsignmentNo.Text);
            cutoffTime = new CutoffTimeService().GetCutoffTimeHistory();
            onTime = cutoffTime == null;
        }

        /// <summary>
        /// A weight keyed in by hand (frmWeightTest), marked as not from the scale.
        /// </summary>
        private void txtWeightValue_DoubleClick(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both the weight text and the manual flag as they were.
            using (var frm = new frmWeightTest())
                if (frm.ShowDialog() == DialogResult.OK)
                    (txtWeightValue.Text, Master.oWeightScale.manualWeight) = (Master.oWeightScale.Weigh.ToString(), true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddPackagingToDataGridView();
            }
            catch (Exception ex)
            {
                // A pricing failure reaches this point after the unpriced row has already been
                // taken off the grid, so only the message is left to show.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SavePrintLicensePlate();
        }

        private static DataTable CreateTableDgvLP() => frmLicensePlate.CreateTableDgvLP();

        /// <summary>
        /// The second number is used only when the first is null, empty or whitespace, e.g. (" ",
        /// "B") gives "B".
        /// </summary>
        private static string CheckAndGetMobile(string mobile1, string mobile2) => string.IsNullOrWhiteSpace(mobile1) ? mobile2 : mobile1;

        private void SetPlaceHolder()
        {
            ComponentUtil.SetPlaceholder(txtGoodsProductName, "กรอกชื่อสินค้า เช่น เสื้อยืด DRABENEX คอลเล็กชั่นหน้าร้อน       ");
        }

        private void AssginTextBoxCodCondition(string goodsType, string qty, string unit, string color, string productName, string productPrice, string typeDetail)
        {
            cboGoodsType.Text = goodsType;
            txtGoodsQTY.Text = qty;
            cboGoodsUnit.Text = unit;
            txtGoodsColor.Text = color;
            txtGoodsProductPrice.Text = productPrice;
            // Blank values are skipped, so these two boxes keep what they showed before. A written
            // value also gets Tag false and the normal window text colour.
            foreach (var (textBox, text) in new[] { (txtGoodsProductName, productName), (txtGoodsTypeDetail, typeDetail) })
            {
                if (string.IsNullOrWhiteSpace(text)) continue;
                textBox.Text = text;
                textBox.Tag = false;
                textBox.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void EnableCouponButton(bool isEnable)
        {
            // An MSP shipment keeps the button disabled even when enabling is asked for. The image
            // follows the resulting Enabled state.
            btnCoupon.Enabled = isEnable && !_shipmentType.IsMspShipment();
            btnCoupon.Image = btnCoupon.Enabled ? Resources.coupon_enable : Resources.coupon_disable;
        }

        /// <summary>
        /// A known recipient-paid fee locks the option: on when the fee is positive, else off.
        /// </summary>
        private void CheckDisabledPaidByRecipient(double paidByRecipientFee)
        {
            // The type match ignores case. Setting Checked raises chPBR_CheckedChanged when the
            // value changes, so this line can also rewrite _shipmentType.
            if (!new[] { "SHOP", "PBR" }.Contains(_shipmentType, StringComparer.OrdinalIgnoreCase)) return;
            chPBR.Checked = paidByRecipientFee > 0;
            chPBR.Enabled = false;
            _allowPaidByRecipient = chPBR.Checked;
        }

        /// <summary>
        /// Only "SHOP" and "PBR" shipments may switch to recipient-paid, and only before a parcel is added.
        /// </summary>
        private void CheckAllowedPaidByRecipient(string shipmentType)
        {
            // For other shipment types the checkbox's Enabled state is left untouched. For these
            // two types it is enabled only when the grid is empty and packaging is off.
            _allowPaidByRecipient = new[] { "SHOP", "PBR" }.Contains(shipmentType, StringComparer.OrdinalIgnoreCase);
            if (_allowPaidByRecipient)
                chPBR.Enabled = dgvLicensePlate.Rows.Count == 0 && !chPackaging.Checked;
        }

        /// <summary>
        /// Recipient-paid books the shipment as "PBR"; unticked, a "PBR" shipment goes back to "SHOP".
        /// </summary>
        private void chPBR_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when code changes Checked, as the recipient-paid and MSP checks do.
            // Other shipment types are left unchanged when the box is unticked.
            _shipmentType = chPBR.Checked ? "PBR" : _shipmentType.IsPaidByRecipient() ? "SHOP" : _shipmentType;
        }

        /// <summary>
        /// An MSP shipment has no recipient-paid, packaging, extra services, insurance or COD.
        /// </summary>
        private void CheckDisabledShipmentMSP(string shipmentType)
        {
            if (!ShipmentExtension.IsMspShipment(shipmentType)) return;
            foreach (CheckBox check in new[] { chPBR, chAM, chPUP, chSD, chPackaging })
                check.Checked = check.Enabled = false;
            _allowPaidByRecipient = false;
            Master.isPackaging = false;
            foreach (TextBox text in new[] { txtDeclareValue, txtCodAmount, txtAccountCode, txtCODPercentage, txtSealNo })
            {
                text.Text = string.Empty;
                text.Enabled = false;
            }
            // The account code's Tag is cleared as well as its text.
            txtAccountCode.Tag = string.Empty;
        }

        /// <summary>
        /// Appends one parcel row; the five trailing amounts are its PBR, PBR fee, RAS, AFC and
        /// chargeable weight. Total is freight plus packaging plus tax, minus discount.
        /// </summary>
        private void DataGridViewAddRows(string Size, double Weight, string DimWt, double Surcharge, double PackagSurcharge, bool packaging, double Vat, double Discount, string SubPackage, int DimensionSize, DateTime CreatedDate, bool simplePackage, string priceSchemeId, int width, int length, int height, double pbr = 0d, double pbrFee = 0d, double ras = 0d, double afc = 0d, double chargeableWeight = 0d)
        {
            int iRow = dgvLicensePlate.Rows.Add();
            DataGridViewRow row = dgvLicensePlate.Rows[iRow];
            // Row numbers start at 1 from the grid index.
            row.Cells["No"].Value = iRow + 1;
            row.Cells["Size"].Value = Size;
            row.Cells["Weight"].Value = Strings.FormatNumber(Weight, 3);
            row.Cells["DimWt"].Value = DimWt;
            row.Cells["Surcharge"].Value = Strings.FormatNumber(Surcharge, 2);
            // The "/Y" or "/N" suffix is read back by CalculatePrice to decide whether packaging
            // is charged, so its format must stay as written here.
            row.Cells["Packaging"].Value = Strings.FormatNumber(PackagSurcharge, 2) + "/" + (packaging ? "Y" : "N");
            row.Cells["Vat"].Value = Strings.FormatNumber(Vat, 2);
            row.Cells["Disc"].Value = Strings.FormatNumber(Discount, 2);
            // For example, surcharge 50, packaging 10, VAT 4.20 and discount 5 give 59.20. The
            // recipient-paid, RAS and AFC amounts are not added into this Total.
            row.Cells["Total"].Value = Strings.FormatNumber(Surcharge + PackagSurcharge + Vat - Discount, 2);
            row.Cells["SubPackage"].Value = SubPackage;
            row.Cells["SumDimension"].Value = DimensionSize;
            row.Cells["Delete"].Value = "❌Delete";
            row.Cells["CreatedDate"].Value = DateUtil.FormatDateTimeEng(CreatedDate, "yyyy-MM-dd HH:mm:ss");
            row.Cells["SamplePkg"].Value = simplePackage ? "Y" : "N";
            row.Cells["PriceSchemeId"].Value = priceSchemeId;
            row.Cells["Width"].Value = width;
            row.Cells["Length"].Value = length;
            row.Cells["Height"].Value = height;
            row.Cells["PBR"].Value = Strings.FormatNumber(pbr, 2);
            row.Cells["PBR_FEE"].Value = Strings.FormatNumber(pbrFee, 2);
            row.Cells["RAS"].Value = Strings.FormatNumber(ras, 2);
            row.Cells["AFC"].Value = Strings.FormatNumber(afc, 2);
            row.Cells["ChargeableWeight"].Value = Strings.FormatNumber(chargeableWeight, 3);
            lblQty.Text = dgvLicensePlate.Rows.Count.ToString();
            // Once a coupon is in use, adding any parcel turns the coupon button off.
            if (isUseCoupon)
                EnableCouponButton(false);
        }

        /// <summary>
        /// Adds a parcel of the scale weight and the keyed dimensions (a truckload, at its
        /// surcharge), then prices the grid; a parcel that cannot be priced is taken off again.
        /// </summary>
        private void AddPackagingToDataGridView()
        {
            // The sum width + length + height becomes the row's SumDimension.
            int width = ParseUtil.ParseStringToFormatNumberInteger(txtWidth.Text), length = ParseUtil.ParseStringToFormatNumberInteger(txtLength.Text), height = ParseUtil.ParseStringToFormatNumberInteger(txtHeight.Text);
            double weight = ParseUtil.ParseStringToFormatNumberDouble(txtWeightValue.Text);
            bool truckload = _shipmentType.IsTruckloadProject();
            // A truckload row gets the shipment type as its price scheme, so CalculatePrice never
            // reprices it and its Total stays the truckload surcharge, e.g. 1500 gives 1,500.00.
            // Packaging is forced off for truckload rows. Size and DimWt start as the shipment
            // type until pricing replaces them.
            DataGridViewAddRows(_shipmentType, weight, _shipmentType, (double)_surchageFromTruckLoad, 0, !truckload && chPackaging.Checked, 0, 0, string.Empty, width + length + height, DateTime.Now, false, truckload ? _shipmentType : "SFPRICE", width, length, height);
            try
            {
                // This reprices every "SFPRICE" row, not only the new one. Rows priced before a
                // failing row keep the values written in that pass.
                CalculatePrice();
            }
            catch
            {
                // A parcel PVS cannot price does not stay in the grid.
                dgvLicensePlate.Rows.RemoveAt(dgvLicensePlate.Rows.Count - 1);
                lblQty.Text = dgvLicensePlate.Rows.Count.ToString();
                // The error is rethrown so btnAdd_Click can show its message.
                throw;
            }
            // This is reached only after pricing succeeded.
            checkFirstAddPkg = false;
        }

        /// <summary>
        /// Prices each "SFPRICE" row through PVS (size, freight, PBR and its fee, RAS, AFC, chargeable weight,
        /// packaging), then totals the grid with the pickup, insurance and COD fees (COD with its
        /// VAT, as the save books it).
        /// </summary>
        private void CalculatePrice()
        {
            double grandTotal = 0;
            foreach (DataGridViewRow row in dgvLicensePlate.Rows)
            {
                // The flag comes from the suffix that DataGridViewAddRows wrote.
                bool packaging = row.Cells["Packaging"].Value.ToString().EndsWith("/Y");
                if ("SFPRICE" == row.Cells["PriceSchemeId"].Value.ToString())
                {
                    // The package type is derived from Size as it stands before this call. For a
                    // new row that is the shipment type; after pricing it is the size description.
                    var price = SFService.GetPricePVS(PrepareDataPrice(ParseUtil.ParseStringToFormatNumberDouble(row.Cells["Weight"].Value.ToString()), Convert.ToInt32(row.Cells["Width"].Value), Convert.ToInt32(row.Cells["Length"].Value), Convert.ToInt32(row.Cells["Height"].Value), PackageTypeOf(row), chPBR.Checked));
                    // A null response fails this check too, and the exception is then raised
                    // without a description.
                    if (price?.ResponseCode != "200")
                        throw new Exception(price?.ResponseDescription);
                    // When StdRate matches no box size, the raw StdRate is shown instead.
                    string size = price.StdRate.GetBoxSize()?.sizeDesc ?? price.StdRate;
                    row.Cells["Size"].Value = row.Cells["DimWt"].Value = size;
                    // The packaging price is charged only when the row's packaging flag is "Y".
                    double surcharge = (double)(price.Surcharge ?? 0M), packagePrice = packaging ? (double)(price.Packaging ?? 0M) : 0;
                    row.Cells["Surcharge"].Value = Strings.FormatNumber(surcharge, 2);
                    row.Cells["Packaging"].Value = Strings.FormatNumber(packagePrice, 2) + "/" + (packaging ? "Y" : "N");
                    row.Cells["PBR"].Value = Strings.FormatNumber(price.PBR ?? 0M, 2);
                    // The fee is worked out from Rate only when the PBR amount is positive;
                    // otherwise it is 0.00.
                    row.Cells["PBR_FEE"].Value = Strings.FormatNumber((price.PBR ?? 0M) > 0 ? PackageExtension.CalculateServiceFeeToPaidByRecipient(price.Rate ?? 0M) : 0M, 2);
                    row.Cells["RAS"].Value = Strings.FormatNumber(price.RAS ?? 0M, 2);
                    row.Cells["AFC"].Value = Strings.FormatNumber(price.AFC ?? 0M, 2);
                    row.Cells["ChargeableWeight"].Value = Strings.FormatNumber(price.ChargeableWeight ?? 0M, 3);
                    // For example, surcharge 60, no packaging, RAS 5 and AFC 3 give a Total of
                    // 68.00. VAT and discount are not part of a repriced row's Total.
                    row.Cells["Total"].Value = Strings.FormatNumber(surcharge + packagePrice + (double)((price.RAS ?? 0M) + (price.AFC ?? 0M)), 2);
                }
                // Rows that were not repriced add the Total they already hold.
                grandTotal += Convert.ToDouble(row.Cells["Total"].Value);
            }
            // These sums are for display only; RAS and AFC are already inside each repriced row's
            // Total, and so inside grandTotal.
            txtSurRSA.Text = Strings.FormatNumber(dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["RAS"].Value)), 2);
            txtFuelCost.Text = Strings.FormatNumber(dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => Convert.ToDouble(x.Cells["AFC"].Value)), 2);
            // When pickup is ticked, a pickup surcharge is looked up per row from the postal
            // code's Tag and the row's Size, and the results are summed.
            double pickup = chPUP.Checked ? dgvLicensePlate.Rows.Cast<DataGridViewRow>().Sum(x => RetrieveSurchargePickup(txtPostalCode.Tag.ToString(), x.Cells["Size"].Value.ToString())) : 0;
            txtSurPUP.Text = Strings.FormatNumber(pickup, 2);
            // With an empty grid no service call is made, so the insurance and COD fees are both
            // zero.
            var service = dgvLicensePlate.Rows.Count > 0 ? GetPriceCODandInsuranceFromPVS() : null;
            txtSurINSUR.Text = Strings.FormatNumber(service?.ECS ?? 0M, 2);
            // The call runs before codVat is read, so the VAT it writes through ref is included.
            // For example, a surcharge of 30 with VAT 2.10 gives 32.10.
            double codVat = 0, cod = CODExtension.CODSurchargeByPVS((double)(service?.COD ?? 0M), ref codVat) + codVat;
            txtSurCOD.Text = Strings.FormatNumber(cod, 2);
            // The grand total is the row totals plus pickup, insurance and COD (with its VAT).
            lblGrandTotal.Text = Strings.FormatNumber(grandTotal + pickup + (double)(service?.ECS ?? 0M) + cod, 2);
        }

        /// <summary>
        /// The package type is derived from whatever Size text the row holds at the time of the
        /// call.
        /// </summary>
        private static string PackageTypeOf(DataGridViewRow row) => row.Cells["Size"].Value.ToString().GetPackageTypeBySizeDesc();

        /// <summary>
        /// The PVS price request for one parcel from this branch to the recipient's postal code,
        /// as one piece.
        /// </summary>
        private POSGetPricePVSRequest PrepareDataPrice(double weight, int width, int length, int height, string packageType, bool isPBR)
        {
            // The consignment time is the current moment in Unix milliseconds. The destination id
            // is parsed from the postal code box's Tag. The single piece's Size is width + length
            // + height. The service list starts with only the keyed service code and the
            // recipient-paid flag; callers may append more entries.
            return new POSGetPricePVSRequest
            {
                ConsignedTm = DateTimeOffset.Now.ToUnixTimeMilliseconds(),
                ConsignmentNo = txtConsignmentNo.Text,
                BranchID = Master.oProfile.branchId,
                SrcPostCode = Master.oProfile.senderPostalCode,
                OriginId = ParseUtil.ParseStringToFormatNumberInteger(Master.oProfile.senderPostalCodeId),
                DestPostCode = txtPostalCode.Text,
                DestinationId = ParseUtil.ParseStringToFormatNumberInteger(ParseUtil.ParseObjectToString(txtPostalCode.Tag)),
                SenderMobile = senderPhone,
                ReceiverMobile = recipientMobile,
                PieceNum = 1,
                Weight = (decimal)weight,
                Width = width,
                Length = length,
                Height = height,
                PackageType = packageType,
                PackageInfoList = new List<Packageinfolist> { new Packageinfolist { PackageType = packageType, Weight = (decimal)weight, Width = width, Length = length, Height = height, Size = width + length + height } },
                ServiceList = new List<Servicelist> { new Servicelist { ServiceCode = txtServiceCode.Text, PackageType = packageType, IsPBR = isPBR } }
            };
        }

        /// <summary>
        /// Prices the declared value (ECS) and the COD amount of the first parcel through PVS.
        /// </summary>
        private POSGetPricePVSResponse GetPriceCODandInsuranceFromPVS()
        {
            // The first row is read without a count check. CalculatePrice calls this only when the
            // grid has rows.
            DataGridViewRow row = dgvLicensePlate.Rows[0];
            var request = PrepareDataPrice(ParseUtil.ParseStringToFormatNumberDouble(row.Cells["Weight"].Value.ToString()), Convert.ToInt32(row.Cells["Width"].Value), Convert.ToInt32(row.Cells["Length"].Value), Convert.ToInt32(row.Cells["Height"].Value), PackageTypeOf(row), chPBR.Checked);
            // Thousands separators are removed from the declared value before it is parsed.
            request.ServiceList.Add(new Servicelist { ServiceCode = "INSUR", DeclareValue = ParseUtil.ParseStringToFormatNumberDecimal(txtDeclareValue.Text.Replace(",", "")) });
            request.ServiceList.Add(new Servicelist { ServiceCode = "COD", CollectionAmount = ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text) });
            // The response is returned without checking ResponseCode, so CalculatePrice reads its
            // ECS and COD through null-conditional access.
            return SFService.GetPricePVS(request);
        }
    }
}
