using WinPos.Common;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Extensions.MasterXML;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services;
using WinPos.Services.D2H;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Const;
using WinPos.Const.D2H;
using WeightLibrary;

namespace WinPos.Views
{
    public partial class frmD2H : System.Windows.Forms.Form
    {
        public frmD2H()
        {
            InitializeComponent();
        }

        internal System.Windows.Forms.TabPage tbPayment;
        internal System.Windows.Forms.Button btnCancelReceipt;
        internal System.Windows.Forms.Label lblPaymentTotal;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Button btnPayment;
        internal System.Windows.Forms.DataGridView dgvPaymentVAS;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn12;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn13;
        internal System.Windows.Forms.DataGridView dgvPaymentPackage;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn9;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn10;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn11;
        internal System.Windows.Forms.DataGridView dgvPaymentSender;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn101;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn102;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn103;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn104;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn105;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.TextBox txtSearchPaymentSenderName;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Button btnPaymentSearch;
        internal System.Windows.Forms.CheckBox chPaymentCreateDate;
        internal System.Windows.Forms.DateTimePicker dtPaymentCompleteDate;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.TextBox txtSearchPaymentSenderMobile;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn301;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.DateTimePicker dtManageCreateDate;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtSearchManageSenderMobile;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button btnManageSearch;
        internal System.Windows.Forms.Button btnExcel;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Button btnCancelPackage;
        internal System.Windows.Forms.Button btnPrintLP;
        internal System.Windows.Forms.Button btnCancelD2H;
        internal System.Windows.Forms.DataGridView dgvManageD2HDetail;
        internal System.Windows.Forms.Button btnReceived;
        internal System.Windows.Forms.TextBox txtSearchManageSenderName;
        internal System.Windows.Forms.TextBox txtSearchManageD2HNo;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.GroupBox GroupBox9;
        internal System.Windows.Forms.DateTimePicker dtHisFrom;
        internal System.Windows.Forms.Button btnHistorySearch;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.DateTimePicker dtHisTo;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtSearchHisSenderMobile;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Button btnHistoryExcel;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.TextBox txtSearchHisSenderName;
        internal System.Windows.Forms.TextBox txtSearchHisD2HNo;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        internal System.Windows.Forms.Timer TimerWeightScale;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        internal System.Windows.Forms.TabPage tbHistory;
        internal System.Windows.Forms.DataGridView dgvHistory;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn14;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn17;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn16;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn15;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        internal System.Windows.Forms.CheckBox chManageCreateDate;
        internal System.Windows.Forms.DataGridView dgvManageD2HHead;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn3;
        internal Label Label14;
        Button btnConfirm;
        internal Label Label6;
        Button btnClearD2HNo;
        internal PictureBox PicInfo;
        internal DataGridView dgvSIPComplete;
        internal Panel panel1;
        internal Label Label22;
        internal Label lblWeightValue;
        Label lblTotalBoxes;
        private TabControl tbD2H;
        private TabPage tbShipmet;
        private TextBox txtD2HNo;
        private Button btnComplete;
        private Button btnSearchD2H;
        private TabPage tbManage;
        internal Label Label11;
        internal GroupBox GroupBox2;
        internal Timer TimerD2HConvertToShipmentQueue;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        internal Panel pnlPackage;
        internal Label Label31;
        internal Label Label30;
        internal Button Button12;
        internal Button Button11;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column34;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column32;
        internal Label lblD2HNo;
        private Label label13;
        private Label label12;
        internal Label label28;
        private Label label29;
        internal Label label32;
        private Label label33;
        internal Button button3;
        internal Label label34;
        internal Label label35;
        internal Button button4;
        internal TextBox txtScanConsignment;
        internal Panel pnlShipmentDetail;
        internal Button Button2;
        internal Label lblTo;
        internal Label lblSenderName;
        private TextBox txtConNo;
        internal TextBox txtRecipientAddress;
        internal Label Label25;
        internal Label Label26;
        internal GroupBox GroupBox8;
        internal Label lblCODPercent;
        internal Label lblCODAccount;
        internal GroupBox GroupBox7;
        internal TextBox txtCODAmount;
        internal GroupBox GroupBox6;
        internal Label lblRecipientPostalCode;
        internal GroupBox GroupBox5;
        internal TextBox txtRecipientProvince;
        internal GroupBox GroupBox1;
        internal TextBox txtRecipientTambon;
        internal Button Button1;
        private Button btnNewLabel;
        internal Button Button5;
        internal Label Label5;
        internal TextBox txtRecipientMobile;
        internal Label Label48;
        internal Label lblRecipientPhone1;
        internal TextBox txtRecipientName;
        internal Label Label8;
        internal Label lblRecipientName;
        internal TextBox txtSenderMobile;
        internal Label Label50;
        internal TextBox txtSenderName;
        internal Label lblSenderPhone1;
        internal Label Label37;
        internal Label Label27;
        internal Panel PanelProduct;
        internal TextBox txtProductCategoryRemark;
        internal TextBox txtProductRemark;
        internal Button bgProductRemark;
        internal Button bgProductCategoryRemark;
        internal Label label36;
        private ComboBox cbbProductItem;
        private ComboBox cbbProductCategory;
        internal Label lblProductCategoryRemark;
        internal Button bgProductItem;
        internal Label lblProductRemark;
        internal Label starProductItem;
        internal Button bgProductCategory;
        internal GroupBox GroupBox4;
        internal TextBox txtRecipientAmphur;
        internal Label label39;

        #region Initials
        private static readonly ILogService _log = new LogService(typeof(frmD2H));

        bool connectWeighting = false;

        D2HHeadState.State _D2HHeadState = D2HHeadState.State.empty;

        WeightScale WeightLib = new WeightScale();

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Events

        #region Form

        private void frmD2H_Load(object sender, EventArgs e)
        {
            InitialMasterData();
            ShowDynamic();
            RetrievePackageMaster();
            CheckWeightScale();
        }

        #endregion

        #region Button

        private void Size_Click(object sender, EventArgs e)
        {
            try
            {
                var sizeLabel = (Label)sender;
                var sizeCountLabel = (Label)this.Controls.Find(string.Format("{0}{1}", "lblCount", sizeLabel.Tag), true).FirstOrDefault();

                if (sizeLabel.BackColor.Name == "ButtonFace")
                {
                    sizeLabel.BackColor = Color.DarkOrange;
                    sizeLabel.ForeColor = Color.White;
                    D2HDto.SelectedPackage = Models.Master.oMasterData.RateSurcharge.FirstOrDefault(x => x.sizeId == sizeLabel.Tag.ToString());
                }
                else
                {
                    sizeLabel.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    sizeLabel.ForeColor = Color.Black;
                    D2HDto.SelectedPackage = new MasterRateSurcharge();
                }

                if (sizeCountLabel.BackColor.Name == "ButtonFace")
                {
                    sizeCountLabel.BackColor = Color.DarkOrange;
                    sizeCountLabel.ForeColor = Color.White;
                }
                else
                {
                    sizeCountLabel.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    sizeCountLabel.ForeColor = Color.Black;
                }

                foreach (Control lbl in pnlPackage.Controls)
                {
                    if (lbl.Name == sizeLabel.Name) continue;
                    if (lbl.Name == sizeCountLabel.Name) continue;
                    if (lbl.Name.StartsWith("lblKg")) continue;
                    lbl.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    lbl.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }

        private void Count_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Function

        #region Master
        void InitialMasterData()
        {
            InitialMasterProductCategory();

            D2HService.InitialMasterData();
        }

        void InitialMasterProductCategory()
        {
            try
            {
                cbbProductCategory.Enabled = false;
                cbbProductItem.Enabled = false;
                txtProductCategoryRemark.Visible = false;
                txtProductRemark.Visible = false;
                lblProductCategoryRemark.Visible = false;
                lblProductRemark.Visible = false;
                bgProductCategoryRemark.Visible = false;
                bgProductRemark.Visible = false;
                bgProductCategory.Visible = true;
                bgProductItem.Visible = false;
                starProductItem.Visible = false;

                GetMasterProductCategories();
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }
        #endregion

        #region Display
        void ShowDynamic()
        {
            try
            {
                pnlPackage.Controls.Clear();
                int lblSizeX = 3, lblSizeY = 3, lblCountX = 115, lblCountY = 9, lblKgX = 3, lblKgY = 40;
                var lstMasterPackage = Models.Master.oMasterData.RateSurcharge
                                                                .Where(x => (x.isDisplay ?? false) && LicensePlateConst.WhereSizeGroup.Contains(x.sizeGroup))
                                                                .OrderBy(x => x.sequence).ToList();

                if (lstMasterPackage.Any())
                {
                    int row = 0;
                    foreach (var item in lstMasterPackage)
                    {
                        row += 1;
                        var sizeId = item.sizeId;
                        var size = item.sizeDesc;
                        int calculateLblSizeX = lblSizeX, calculateLblSizeY = lblSizeY, calculateLblCountX = lblCountX, calculateLblCountY = lblCountY, calculateLblKgX = lblKgX, calculateLblKgY = lblKgY;

                        if ((row % 2) == 0)
                        {
                            // row is even
                            calculateLblSizeX = calculateLblSizeX + 161;
                            calculateLblCountX = calculateLblCountX + 161;
                            calculateLblKgX = calculateLblKgX + 161;

                            lblSizeY = lblSizeY + 65;
                            lblCountY = lblCountY + 65;
                            lblKgY = lblKgY + 65;
                        }

                        Label lblSize = new Label()
                        {
                            BackColor = Color.FromKnownColor(KnownColor.ButtonFace),
                            BorderStyle = BorderStyle.FixedSingle,
                            Enabled = true,
                            Font = new Font("Verdana", 8F, FontStyle.Bold),
                            Location = new Point(calculateLblSizeX, calculateLblSizeY),
                            Name = "lblSize" + sizeId,
                            Size = new Size(154, 38),
                            TextAlign = ContentAlignment.MiddleLeft,
                            Text = size
                        };
                        lblSize.Click += new EventHandler(this.Size_Click);
                        pnlPackage.Controls.Add(lblSize);

                        Label lblCount = new Label()
                        {
                            BackColor = Color.FromKnownColor(KnownColor.ButtonFace),
                            ForeColor = Color.FromKnownColor(KnownColor.Black),
                            FlatStyle = FlatStyle.Flat,
                            Enabled = true,
                            Font = new Font("Verdana", 11F, FontStyle.Bold),
                            Location = new Point(calculateLblCountX, calculateLblCountY),
                            Name = "lblCount" + sizeId,
                            Size = new Size(39, 27),
                            TextAlign = ContentAlignment.MiddleRight,
                            Text = "0"
                        };
                        lblCount.BringToFront();
                        lblCount.Click += new EventHandler(this.Count_Click);
                        pnlPackage.Controls.Add(lblCount);

                        Label lblKg = new Label()
                        {
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.FixedSingle,
                            Enabled = false,
                            Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                            ForeColor = Color.Black,
                            Location = new Point(calculateLblKgX, calculateLblKgY),
                            Name = "lblKg" + sizeId,
                            Size = new Size(154, 20),
                            Text = "-",
                            TextAlign = ContentAlignment.MiddleLeft
                        };
                        pnlPackage.Controls.Add(lblKg);
                    }
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }

        void RetrievePackageMaster()
        {
            try
            {
                var lstMasterPackage = Models.Master.oMasterData.RateSurcharge
                                                                .Where(x => (x.isDisplay ?? false) && LicensePlateConst.WhereSizeGroup.Contains(x.sizeGroup));

                if (lstMasterPackage != null && lstMasterPackage.Any())
                {
                    foreach (var item in lstMasterPackage.OrderBy(x => x.sequence).ToList())
                    {
                        var sizeId = item.sizeId;
                        var size = item.sizeDesc;
                        var sizeWeightMax = item.weightMax.ToString();
                        var sizeDimMax = item.dimMax.ToString();

                        var lblSizeX = (Label)this.Controls.Find("lblSize" + sizeId, true).FirstOrDefault();
                        var lblCountX = (Label)this.Controls.Find("lblKg" + sizeId, true).FirstOrDefault();
                        var lblSizeCount = (Label)this.Controls.Find("lblCount" + sizeId, true).FirstOrDefault();

                        string detailKg = string.Empty;
                        if (LicensePlateConst.WhereSizeDimMax.Contains(sizeId))
                            detailKg = $"{sizeWeightMax} KG";
                        else
                            detailKg = $"{sizeWeightMax} KG ≤ {sizeDimMax} CM";

                        lblSizeX.Text = size;
                        lblSizeX.Tag = sizeId;
                        lblSizeCount.Tag = sizeId;
                        lblCountX.Text = detailKg;
                        lblSizeX.Enabled = true;

                        lblCountX.BringToFront();
                        lblSizeCount.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }
        #endregion

        #region Weighting
        void CheckWeightScale()
        {
            lblWeightValue.Text = "0.000";
            lblWeightValue.ForeColor = Color.Red;

            TimerWeightScale.Start();
        }
        #endregion

        void DisableAll()
        {
            btnSearchD2H.Enabled = false;
            btnConfirm.Enabled = false;
            btnComplete.Enabled = false;
        }

        void EnableAll()
        {
            txtScanConsignment.Enabled = true;
            btnSearchD2H.Enabled = true;
            EnableBtnComplete();
        }

        void EnableBtnComplete()
        {
            btnComplete.Enabled = D2HDto.CurrentD2HDetail?.Any() ?? false;
            cbbProductCategory.Enabled = true;
        }

        #region MDE
        void ShowMDEInfo(Models.CMS.ScanQRCodeDetails currentScan)
        {
            try
            {
                txtConNo.Text = currentScan.ConsignmentNo;
                txtSenderMobile.Text = currentScan.SenderMobile;
                txtSenderName.Text = currentScan.SenderName;
                txtRecipientMobile.Text = currentScan.RecipientMobile;
                txtRecipientName.Text = currentScan.RecipientName;
                txtRecipientAddress.Text = currentScan.RecipientAddress1;
                txtRecipientTambon.Text = currentScan.RecipientTambon;
                txtRecipientAmphur.Text = currentScan.RecipientAmphur;
                txtRecipientProvince.Text = currentScan.RecipientProvince;
                lblRecipientPostalCode.Text = currentScan.RecipientPostalCode;
                txtCODAmount.Text = currentScan.CODAmount;
                lblCODAccount.Text = currentScan.CODAccountID;

                if (Convert.ToDecimal(currentScan?.CODAmount) > 0)
                {
                    var getSender = D2HExtention.GetD2HScannedMember(currentScan.SenderMobile, currentScan.SenderName, currentScan.CODAccountID);
                    lblCODPercent.Text = getSender.CODPercent.ToString("N2") + "%";
                    txtCODAmount.Text = (Convert.ToDecimal(currentScan.CODAmount)).ToString("N2");
                }
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }

        void ShowMDEInfo(D2HDetail d2hDetail)
        {
            try
            {
                var getRecipientPostal = PostalCodeExtension.GetPostalCodeInfo(d2hDetail.RecipientPostalCodeID);

                txtConNo.Text = d2hDetail.ConsignmentNo;
                txtSenderMobile.Text = d2hDetail.SenderMobile;
                txtSenderName.Text = d2hDetail.SenderName;
                txtRecipientMobile.Text = d2hDetail.RecipientMobile;
                txtRecipientName.Text = d2hDetail.RecipientName;
                txtRecipientAddress.Text = d2hDetail.RecipientAddress;
                txtRecipientTambon.Text = getRecipientPostal.district;
                txtRecipientAmphur.Text = getRecipientPostal.amphur;
                txtRecipientProvince.Text = getRecipientPostal.province;
                lblRecipientPostalCode.Text = d2hDetail.RecipientPostalCode;
                txtCODAmount.Text = d2hDetail.CODAmount.ToString("N2");
                lblCODAccount.Text = d2hDetail.CODAccountID;
                lblCODPercent.Text = d2hDetail.CODPercent.ToString("N2") + "%";
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error($"{Common.Common.GetCurrentMethod(System.Reflection.MethodBase.GetCurrentMethod())} Exception: {innerEx}");
            }
        }
        #endregion

        void ClearCountPackage()
        {
            for (int i = 0; i < pnlPackage.Controls.Count; i++)
            {
                if (pnlPackage.Controls[i] is Label && pnlPackage.Controls[i].Name.StartsWith("lblCount"))
                {
                    pnlPackage.Controls[i].BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    pnlPackage.Controls[i].ForeColor = Color.Black;
                    pnlPackage.Controls[i].Text = "0";
                }

                if (pnlPackage.Controls[i] is Label && pnlPackage.Controls[i].Name.StartsWith("lblSize"))
                {
                    pnlPackage.Controls[i].BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    pnlPackage.Controls[i].ForeColor = Color.Black;
                }
            }
            D2HDto.SelectedPackage = new MasterRateSurcharge();
            lblTotalBoxes.Text = "TOTAL : 0";
        }

        void ClearDataManageGrid()
        {
            lblD2HNo.Text = "-";
            dgvManageD2HHead.DataSource = null;
            dgvManageD2HHead.Rows.Clear();
            dgvManageD2HDetail.DataSource = null;
            dgvManageD2HDetail.Rows.Clear();
        }

        void ClearDataPaymentGrid()
        {
            dgvPaymentSender.DataSource = null;
            dgvPaymentSender.Rows.Clear();
            dgvPaymentPackage.DataSource = null;
            dgvPaymentPackage.Rows.Clear();
            dgvPaymentVAS.DataSource = null;
            dgvPaymentVAS.Rows.Clear();
        }

        void ClearDataHistoryGrid()
        {
            dgvHistory.DataSource = null;
            dgvHistory.Rows.Clear();
        }

        void ClearDataAllGrid()
        {
            dgvSIPComplete.DataSource = null;
            dgvSIPComplete.Rows.Clear();
            ClearDataManageGrid();
            ClearDataPaymentGrid();
            ClearDataHistoryGrid();
        }

        void ResetUIForNextScan()
        {
            // Reset states
            D2HDto.CurrentScanQR = new Models.D2HScanQR();
            D2HDto.CurrentScanResponse = new Models.D2HScanResponse();

            // Clear Consignment form
            txtScanConsignment.Text = string.Empty;
            txtConNo.Text = string.Empty;
            txtSenderMobile.Text = string.Empty;
            txtSenderName.Text = string.Empty;
            txtRecipientMobile.Text = string.Empty;
            txtRecipientName.Text = string.Empty;
            txtRecipientAddress.Text = string.Empty;
            txtRecipientTambon.Text = string.Empty;
            txtRecipientAmphur.Text = string.Empty;
            txtRecipientProvince.Text = string.Empty;
            lblRecipientPostalCode.Text = string.Empty;
            txtCODAmount.Text = string.Empty;
            lblCODAccount.Text = string.Empty;
            lblCODPercent.Text = string.Empty;

            // Reset form
            btnConfirm.Enabled = false;

            // Finally ready for next scan
            txtScanConsignment.Enabled = true;
            btnSearchD2H.Enabled = true;

            txtScanConsignment.Focus();
        }
        #endregion
        #endregion
    }
}
