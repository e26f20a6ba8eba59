/*
 * Collects a parcel's weight, size and surcharge options and builds license plate rows in a grid
 * before saving. On load, the form chooses between the scale weight box and the easy-ship weight
 * box, loads the rate surcharge lists, and prepares the grid and options. When the form's Tag
 * holds a consignment number, it loads that shipment and restores any locked size highlight.
 * CheckRateSurcharge labels the size buttons by finding controls named "lblSize"/"lblKg" plus a
 * sizeId. Adding a package passes coupon, lot and weight checks first; ValidateWeight stores the
 * parsed weight that later steps use, and it relies on LicensePlateConst.max_weight being set
 * during load.
 */
using EDCLibrary;
using WinPos.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.Net.Http;
using WinPos.Models;
using WinPos.Services;
using WinPos.Models.Feature;
using WinPos.Const;
using WinPos.Extensions;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one value. It is set at the end of
        /// LicensePlate_Load from the cutoff time history, and a null value makes onTime true.
        /// </summary>
        public static DateTime? cutoffTime;
        public string _mobile;
        public string _shipmentType;
        public string _productCode;
        public string _serviceCode;
        public string _serviceCodeTag;
        /// <summary>
        /// When this list has entries, CheckRateSurcharge only enables sizes whose packageType
        /// appears in it. When it is empty, every size is allowed.
        /// </summary>
        public List<string> _packageList = new List<string>();
        private readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();
        /// <summary>
        /// Set to false on load whenever an easy-ship parcel detail is present, so that weight
        /// comes from the parcel data rather than the scale.
        /// </summary>
        private bool connectWeighting;
        private bool firstConnected = true;
        /// <summary>
        /// Either this flag or isUseDiscount stops btnAdd_Click from adding a second row once the
        /// grid already has one.
        /// </summary>
        private bool isUseCoupon;
        private bool isUseDiscount;
        /// <summary>
        /// Set to true on load when the grid holds exactly one row.
        /// </summary>
        private bool isCouponAPiSucess;
        private string _promotionCode;
        private string _promotionProfile;
        private string _promotionPurpose;
        private string _promotionName;
        private string _promotionExpirationLabel;
        private string _promotionNote;
        /// <summary>
        /// Package type mapped from the size description of the single grid row found at load.
        /// </summary>
        private string _packageTypeToIMP;
        private DateTime? _createdDateToIMP;
        private decimal? _promotionDiscount;
        private WeightLibrary.WeightScale WeightLib = new WeightLibrary.WeightScale();
        private Stopwatch swGetCustomerLoyalty = new Stopwatch();
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox txtReceiverName;
        internal System.Windows.Forms.Label lblReceiverName;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label txtWeightValue;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Label lblAddress;
        internal System.Windows.Forms.Label lblService;
        internal System.Windows.Forms.TextBox txtPostalCode;
        internal System.Windows.Forms.Label lblPostalCode;
        internal System.Windows.Forms.TextBox txtConsignmentNo;
        internal System.Windows.Forms.Label lblConsignmentNo;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtLinehaulRoute;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtDeliveryRoute;
        internal System.Windows.Forms.CheckBox chPackaging;
        internal System.Windows.Forms.Label lblPackaging;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.DataGridView dgvLicensePlate;
        internal System.Windows.Forms.Panel pnlPackage;
        internal System.Windows.Forms.TextBox txtSurCOD;
        internal System.Windows.Forms.TextBox txtSurINSUR;
        internal System.Windows.Forms.TextBox txtSurRSA;
        internal System.Windows.Forms.TextBox txtSurPUP;
        internal System.Windows.Forms.TextBox txtSurAM;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.Label lblRASView;
        internal System.Windows.Forms.Label lblRASBaht;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.CheckBox chPUP;
        internal System.Windows.Forms.CheckBox chAM;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtServiceCode;
        internal System.Windows.Forms.TextBox txtSurSD;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.CheckBox chSD;
        internal System.Windows.Forms.Label lblViewLabel;
        private System.Windows.Forms.CheckBox chkLockSize;
        internal System.Windows.Forms.TextBox txtFuelCost;
        internal System.Windows.Forms.Label lblFuelCostView;
        internal System.Windows.Forms.Label lblFuelCostBaht;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox txtCodAmount;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.TextBox txtAccountCode;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Button btnFindAccountCode;
        internal System.Windows.Forms.TextBox txtCODPercentage;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtDeclareValue;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.TextBox txtSealNo;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.GroupBox gbInsurance;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.GroupBox gbCOD;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblCODCharged;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.CheckBox chkPrintLabel;
        internal System.Windows.Forms.Label lblQty;
        internal System.Windows.Forms.Label lblGrandTotal;
        internal System.Windows.Forms.Panel pnlSD;
        internal System.Windows.Forms.Panel pnlAM;
        internal System.Windows.Forms.Panel pnlPUP;
        internal System.Windows.Forms.Panel pnlAFC;
        internal System.Windows.Forms.Panel pnlCOD;
        internal System.Windows.Forms.Panel pnlECS;
        internal System.Windows.Forms.Panel pnlRAS;
        internal System.Windows.Forms.Label txtWeightEzShipValue;
        internal System.Windows.Forms.Panel pnlPBR;
        internal System.Windows.Forms.CheckBox chPBR;
        internal System.Windows.Forms.Timer TimerWeightScale;
        internal System.Windows.Forms.Button btnWeighting;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox txtGoodsProductName;
        internal System.Windows.Forms.ComboBox cboGoodsType;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.TextBox txtGoodsTypeDetail;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.ComboBox cboGoodsUnit;
        internal System.Windows.Forms.TextBox txtGoodsColor;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.TextBox txtGoodsQTY;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.TextBox txtGoodsProductPrice;
        private System.Windows.Forms.GroupBox grbCODCondition;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label label43;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox gbServices;
        internal System.Windows.Forms.PictureBox btnCoupon;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.TextBox txtDiscount;

        /// <summary>
        /// Starts false and is never changed in this part of the form.
        /// </summary>
        public bool isUsePromotion { get; set; } = false;

        /// <summary>
        /// Sets the product name box's placeholder text through ComponentUtil. Any exception is
        /// rethrown to the caller.
        /// </summary>
        private void SetPlaceHolder()
        {
            try 
            {
                ComponentUtil.SetPlaceholder(txtGoodsProductName, "กรอกชื่อสินค้า เช่น เสื้อยืด DRABENEX คอลเล็กชั่นหน้าร้อน       ");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load handler. The easy-ship weight setup and the Master.sizeId reset both depend on
        /// Master.easyShipParcelDetail being already set before the form opens. The rate lists must
        /// be loaded before the locked-size lookup searches _rateSurchargeStandard.
        /// </summary>
        public void LicensePlate_Load(System.Object sender, System.EventArgs e)
        {
            if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.EnableEasyShipWeight))
            {
                if (WinPos.Models.Master.easyShipParcelDetail != null)
                {
                    // With easy-ship data present, the weighting button and the easy-ship label
                    // replace the plain weight label.
                    connectWeighting = false;
                    btnWeighting.Visible = true;
                    txtWeightValue.Visible = false;
                    txtWeightEzShipValue.Visible = true;
                    // Keeps the parcel's weight only if it does not exceed max_weight_easyship;
                    // otherwise, or when the weight is null, it shows "0". For example, with a
                    // limit of 20, "3.5" stays "3.5" and "45" becomes "0". The text is parsed with
                    // double.Parse, so non-numeric text throws.
                    txtWeightEzShipValue.Text = double.Parse(WinPos.Models.Master.easyShipParcelDetail?.weight ?? "0") <= LicensePlateConst.max_weight_easyship ? WinPos.Models.Master.easyShipParcelDetail?.weight ?? "0" : "0";
                    // Fetches the package type mapping for easy-ship parcels into
                    // Master.MappingPackageTypes.
                    SetMasterEasyShipPackageType();
                }            
            }
            // The goods detail group box is shown only when the GoodsDetail feature is active.
            grbCODCondition.Visible = FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.GoodsDetail);
            ClearTextDetail();
            ClearPackageDetail();
            InitialMasterRateSurcharge();
            InitialPaidByRecipient();
            InitialDataGridView();

            // The upper weight limit is the largest weightMax across all master rate surcharges.
            // For example, rows of 5, 10 and 20 give 20. ValidateWeight reads this value, and Max
            // throws if the list is empty.
            LicensePlateConst.max_weight = WinPos.Models.Master.oMasterData.RateSurcharge.Max(x => x.weightMax);
            // The scale timer is started only after max_weight has been set.
            TimerWeightScale.Start();

            // A non-blank Tag is treated as an existing consignment number. It locks the
            // consignment box and loads that shipment's details.
            var Tag = this.Tag?.ToString();
            txtWeightValue.Text = "0.000";
            txtConsignmentNo.ReadOnly = !string.IsNullOrWhiteSpace(Tag);
            txtConsignmentNo.Text = Tag;
            if (!string.IsNullOrWhiteSpace(Tag))
                RetrieveShipmentDetail(Tag);

            CheckCaseJalratroBuddy(WinPos.Models.Master.oProfile.branchType);
            string sizeId = string.Empty;
            // An unset allowBsd counts as false, which hides the option.
            chSD.Visible = WinPos.Models.Master.oMasterData.branchConfig.allowBsd.GetValueOrDefault(false);
            chPackaging.Visible = FeatureSettingExtensions.FeatureCommonActive(WinPos.Models.Feature.FeatureNames.SalePackages);

            // Unchecks as well as hides the packaging box when sales packages are off, so a hidden
            // checked value cannot take effect.
            if (!FeatureSettingExtensions.FeatureCommonActive(WinPos.Models.Feature.FeatureNames.SalePackages))
            {
                chPackaging.Checked = false;
            }
            // With size locking on, marks the lock box and recolours the label for Master.sizeId.
            // It does this only if that size exists in the standard rate list.
            if (WinPos.Models.Master.isLockSize)
            {
                chkLockSize.Checked = true;
                sizeId = Master.sizeId;
                if (sizeId != string.Empty)
                {                    
                    int foundedRow = _rateSurchargeStandard.Where(x => x.sizeId == sizeId).Count();
                    if (foundedRow > 0)
                    {
                        // Controls.Find with true searches nested panels too. The first control
                        // named "lblSize" plus the sizeId is used.
                        System.Windows.Forms.Label lblFoundControl = Controls.Find("lblSize" + sizeId, true).FirstOrDefault() as System.Windows.Forms.Label;
                        lblFoundControl.BackColor = LicensePlateConst.ClickColor;
                        lblFoundControl.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
            else
            {
                //case ParcelEasyShip will reset sizeId when get easyShipParcelDetail = null
                if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.ParcelEasyShip)) {
                    if (WinPos.Models.Master.easyShipParcelDetail == null) {
                        Master.sizeId = string.Empty;
                    }
                }
            }
            //set disabled-enabled btn to add coupon
            if (dgvLicensePlate.Rows.Count == 1)
            {
                EnableCouponButton(true);
                isCouponAPiSucess = true;

                // The grid's Size cell holds a size description, which is mapped back to a package
                // type.
                string sizeDec = dgvLicensePlate.Rows[0].Cells["Size"].Value.ToString();
                _packageTypeToIMP = PackageExtension.GetPackageTypeBySizeDesc(sizeDec);
            }

           cutoffTime =  _cutoffTimeService.GetCutoffTimeHistory();
           // onTime is true only when no cutoff time history is returned.
           onTime = cutoffTime == null ? true : false;
        }

        /// <summary>
        /// Builds three lists from the master rates for LicensePlateConst.WhereSizeGroup, each
        /// sorted by sequence. The standard list holds every group, while the other two keep only
        /// "FRUIT" or "ECO" rows. Any exception is caught here, so loading continues.
        /// </summary>
        private void InitialMasterRateSurcharge()
        {
            try
            {
                var data = PackageExtension.GetMasterRateSurcharge(LicensePlateConst.WhereSizeGroup);
                _rateSurchargeStandard = data.OrderBy(x => x.sequence).ToList();
                _rateSurchargeOther = data.Where(x => x.groupType == "FRUIT").OrderBy(x => x.sequence).ToList();
                _rateSurchargeECO = data.Where(x => x.groupType == "ECO").OrderBy(x => x.sequence).ToList();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Posts a key and field to the web API's redis HashGet endpoint, using the configured app
        /// ID and key. It then stores the package type mapping list it gets back in Master.
        /// </summary>
        private void SetMasterEasyShipPackageType()
        {
            using (var oWebAPI = new WebAPIUtil())
            {
                using (var oConfig = new Config())
                {
                    var URI = $"{oConfig.getWebAPIAddress()}/redis/HashGet";
                    var objRequest = new
                    {
                        key = "pos-easyship:mapping",
                        field = "packageType"
                    };
                    string requestJson = Newtonsoft.Json.JsonConvert.SerializeObject(objRequest);
                    var responseJson = oWebAPI.WebApiHelper(URI, requestJson, oConfig.getAppID(), oConfig.getAppKey(),true,false);
                    var dataResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<WinPos.Models.Redis.ResRedisValue>(responseJson);
                    // The response's value is itself a JSON string, so it is deserialized a second
                    // time into the mapping list.
                    var objData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WinPos.Models.FirstMile.MappingPackageType>>(dataResponse?.value ?? string.Empty);
                    WinPos.Models.Master.MappingPackageTypes = objData;
                }
            }
        }
        /// <summary>
        /// Updates each size's label pair from one rate row. Rows with adjustDays of 0 get plain
        /// text and may be blocked for the current postal code. Rows with extra days get a "(+n)"
        /// prefix and a wheat background. For example, weightMax 5, dimMax 60 and adjustDays 2 give
        /// "(+2) 5 Kg ≤60CM".
        /// </summary>
        public void CheckRateSurcharge(List<WinPos.Models.MasterRateSurcharge> RateSurcharge, bool isSpecialMember)
        {

            // The postal code is read once and compared against every active master block size
            // record.
            string postalCodeCheckBlockSize = txtPostalCode.Text;
            foreach (var rate in RateSurcharge)
            {
                var isPackageType = true;
                // Applies the package list filter; a size not in the list keeps its current label
                // text and enabled state.
                if (_packageList.Count > 0)
                {
                    isPackageType = _packageList.Where(x => x.Equals(rate.packageType)).Any() ? true : false;
                }
                System.Windows.Forms.Label lblSize = Controls.Find("lblSize" + rate.sizeId, true).FirstOrDefault() as System.Windows.Forms.Label;
                System.Windows.Forms.Label lblKG = Controls.Find("lblKg" + rate.sizeId, true).FirstOrDefault() as System.Windows.Forms.Label;
                if (rate.adjustDays == 0)
                {
                    if (isPackageType)
                    {
                        lblSize.Enabled = true;
                        lblKG.Enabled = true;
                        lblSize.Text = rate.sizeDesc;
                        lblSize.Tag = rate.sizeId;
                        // Sizes listed in SizeDimMax show only a weight, with no dimension limit.
                        if (LicensePlateConst.SizeDimMax.Contains(rate.sizeId))
                        {
                            lblKG.Text = rate.weightMax.ToString() + " Kg";
                        }
                        else
                        {
                            lblKG.Text = rate.weightMax.ToString() + " Kg ≤" + rate.dimMax.ToString() + "CM";
                        }
                        // For same-day rows the Tag is the numeric weightMax. Extra-day rows below
                        // store a prefixed string instead, so code that reads lblKG.Tag sees
                        // different types.
                        lblKG.Tag = rate.weightMax;
                    }

                    // This check runs even when the package filter skipped the size. A non-special
                    // member whose postal code has an active block for this package type gets an
                    // "(X)" prefix, a salmon background and disabled labels. That overrides the
                    // enabling done above.
                    if (!isSpecialMember && WinPos.Models.Master.oMasterData.masterBlockSize.Where(x => x.postalCode.Equals(postalCodeCheckBlockSize) && x.packageId.Equals(rate.packageType) && x.isActive).Any())
                    {
                        if (LicensePlateConst.SizeDimMax.Contains(rate.sizeId))
                        {
                            lblKG.Text = "(X) " + rate.weightMax.ToString() + " Kg";
                        }
                        else
                        {
                            lblKG.Text = "(X) " + rate.weightMax.ToString() + " Kg ≤" + rate.dimMax.ToString() + "CM";
                        }
                        lblKG.BackColor = Color.Salmon;
                        lblSize.Enabled = false;
                        lblKG.Enabled = false;
                    }
                }
                else
                {
                    if (isPackageType)
                    {
                        lblSize.Enabled = true;
                        lblKG.Enabled = true;
                        lblSize.Text = rate.sizeDesc;
                        lblSize.Tag = rate.sizeId;
                        if (LicensePlateConst.SizeDimMax.Contains(rate.sizeId))
                        {
                            lblKG.Text = $"(+{rate.adjustDays}) " + rate.weightMax.ToString() + " Kg";
                        }
                        else
                        {
                            lblKG.Text = $"(+{rate.adjustDays}) " + rate.weightMax.ToString() + " Kg ≤" + rate.dimMax.ToString() + "CM";
                        }

                        lblKG.Tag = $"(+{rate.adjustDays}) " + rate.weightMax.ToString();
                        lblKG.BackColor = Color.Wheat;
                    }
                }
            }
        }
        private bool ValidateWeight()
        {
            try 
            {
                if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.EnableEasyShipWeight))
                {
                    if (WinPos.Models.Master.easyShipParcelDetail == null)
                    {
                        if (String.IsNullOrWhiteSpace(txtWeightValue.Text) || Convert.ToDouble(txtWeightValue.Text) == 0)
                        {
                            MessageBox.Show("น้ำหนักไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // For example, with max_weight 20, "25" is rejected and "12.5" passes.
                        if (Convert.ToDouble(txtWeightValue.Text) > LicensePlateConst.max_weight)
                        {
                            MessageBox.Show("น้ำหนักสูงสุดไม่เกิน " + LicensePlateConst.max_weight.ToString() + " Kg.", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(txtWeightEzShipValue.Text) || Convert.ToDouble(txtWeightEzShipValue.Text) == 0)
                        {
                            MessageBox.Show("น้ำหนักไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        if (Convert.ToDouble(txtWeightEzShipValue.Text) > LicensePlateConst.max_weight)
                        {
                            MessageBox.Show("น้ำหนักสูงสุดไม่เกิน " + LicensePlateConst.max_weight.ToString() + " Kg.", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                else
                {
                    if (String.IsNullOrWhiteSpace(txtWeightValue.Text) || Convert.ToDouble(txtWeightValue.Text) == 0)
                    {
                        MessageBox.Show("น้ำหนักไม่ถูกต้อง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (Convert.ToDouble(txtWeightValue.Text) > LicensePlateConst.max_weight)
                    {
                        MessageBox.Show("น้ำหนักสูงสุดไม่เกิน " + LicensePlateConst.max_weight.ToString() + " Kg.", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // Repeats the same choice of source box so that weight comes from the box that was
                // just checked. Reaching this point means the text is non-blank and non-zero.
                if (FeatureSettingExtensions.FeatureActive(WinPos.Models.Feature.FeatureNames.EnableEasyShipWeight))
                {
                    if (WinPos.Models.Master.easyShipParcelDetail == null)
                    {
                        weight = Convert.ToDouble(string.IsNullOrWhiteSpace(txtWeightValue.Text) ? "0" : txtWeightValue.Text);
                    }
                    else
                    {
                        weight = Convert.ToDouble(string.IsNullOrWhiteSpace(txtWeightEzShipValue.Text) ? "0" : txtWeightEzShipValue.Text);
                    }
                }
                else
                {
                    weight = Convert.ToDouble(string.IsNullOrWhiteSpace(txtWeightValue.Text) ? "0" : txtWeightValue.Text);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// The checks run in a fixed order: coupon or discount, then the lot COD rule, then weight.
        /// A package is added only if all three pass, and weight is set by the last check just
        /// before the row is added.
        /// </summary>
        private void btnAdd_Click(System.Object sender, System.EventArgs e)
        {
            // With a coupon or discount in use, only one row is allowed. A lot shipment needs the
            // coupon removed or the parcels split into separate shipments.
            if ((isUseCoupon || isUseDiscount) && dgvLicensePlate.Rows.Count > 0)
            {
                MessageBox.Show("หากต้องการสร้างพัสดุ Lot Shipment ให้พนักงานนำคูปองส่วนลดออก หรือ ทำการแยกพัสดุเพื่อทำการสร้างเลขพัสดุใหม่", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the branch blocks lot shipments, a second or later row needs a COD amount above
            // zero. For example, with one row already present, a blank COD is refused and a COD of
            // 500 is allowed.
            if (WinPos.Models.Master.oMasterData.branchConfig.isBlockShipmentLot 
                && (String.IsNullOrWhiteSpace(txtCodAmount.Text) || ParseUtil.ParseStringToFormatNumberDouble(txtCodAmount.Text) <= 0) && (dgvLicensePlate.Rows.Count >= 1))
            {
                MessageBox.Show("คอนล็อตจะสามารถส่งได้เฉพาะพัสดุที่มียอด COD เท่านั้น", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }          
                
            if (!ValidateWeight())
            {
                
                return;
            }
            AddPackagingToDataGridView();
            // Refreshes which controls are enabled now that the grid has changed.
            RecheckDisabledForm();
        }
    }
}
