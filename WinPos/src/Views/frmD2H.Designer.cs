using WinPos.Common;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services;
using WinPos.Services.D2H;
using System;
using System.ComponentModel;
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

        protected virtual void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmD2H));
            tbPayment = new TabPage();
            btnCancelReceipt = new Button();
            lblPaymentTotal = new Label();
            Label24 = new Label();
            btnPayment = new Button();
            dgvPaymentVAS = new DataGridView();
            DataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            dgvPaymentPackage = new DataGridView();
            DataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            dgvPaymentSender = new DataGridView();
            DataGridViewTextBoxColumn101 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn102 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn103 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn104 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn105 = new DataGridViewTextBoxColumn();
            Label21 = new Label();
            GroupBox3 = new GroupBox();
            txtSearchPaymentSenderName = new TextBox();
            Label16 = new Label();
            btnPaymentSearch = new Button();
            chPaymentCreateDate = new CheckBox();
            dtPaymentCompleteDate = new DateTimePicker();
            Label17 = new Label();
            txtSearchPaymentSenderMobile = new TextBox();
            Label18 = new Label();
            DataGridViewTextBoxColumn301 = new DataGridViewTextBoxColumn();
            Label2 = new Label();
            dtManageCreateDate = new DateTimePicker();
            Label3 = new Label();
            txtSearchManageSenderMobile = new TextBox();
            Label4 = new Label();
            btnManageSearch = new Button();
            btnExcel = new Button();
            Label7 = new Label();
            btnCancelPackage = new Button();
            btnPrintLP = new Button();
            btnCancelD2H = new Button();
            dgvManageD2HDetail = new DataGridView();
            Column4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            btnReceived = new Button();
            txtSearchManageSenderName = new TextBox();
            txtSearchManageD2HNo = new TextBox();
            Label10 = new Label();
            Label23 = new Label();
            GroupBox9 = new GroupBox();
            dtHisFrom = new DateTimePicker();
            btnHistorySearch = new Button();
            Label20 = new Label();
            dtHisTo = new DateTimePicker();
            Label1 = new Label();
            txtSearchHisSenderMobile = new TextBox();
            Label9 = new Label();
            btnHistoryExcel = new Button();
            Label15 = new Label();
            txtSearchHisSenderName = new TextBox();
            txtSearchHisD2HNo = new TextBox();
            Label19 = new Label();
            TimerWeightScale = new System.Windows.Forms.Timer(components);
            tbHistory = new TabPage();
            dgvHistory = new DataGridView();
            DataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            Column14 = new DataGridViewTextBoxColumn();
            Column15 = new DataGridViewTextBoxColumn();
            Column16 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            Column17 = new DataGridViewTextBoxColumn();
            Column18 = new DataGridViewTextBoxColumn();
            Column19 = new DataGridViewTextBoxColumn();
            Column20 = new DataGridViewTextBoxColumn();
            Column21 = new DataGridViewTextBoxColumn();
            Column22 = new DataGridViewTextBoxColumn();
            Column23 = new DataGridViewTextBoxColumn();
            Column25 = new DataGridViewTextBoxColumn();
            Column26 = new DataGridViewTextBoxColumn();
            Column24 = new DataGridViewTextBoxColumn();
            Column27 = new DataGridViewTextBoxColumn();
            chManageCreateDate = new CheckBox();
            dgvManageD2HHead = new DataGridView();
            DataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            Label14 = new Label();
            btnConfirm = new Button();
            Label6 = new Label();
            btnClearD2HNo = new Button();
            dgvSIPComplete = new DataGridView();
            Column29 = new DataGridViewTextBoxColumn();
            Column11 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            Column30 = new DataGridViewTextBoxColumn();
            Column35 = new DataGridViewTextBoxColumn();
            Column10 = new DataGridViewTextBoxColumn();
            Column12 = new DataGridViewTextBoxColumn();
            Column13 = new DataGridViewTextBoxColumn();
            Column28 = new DataGridViewTextBoxColumn();
            Column33 = new DataGridViewTextBoxColumn();
            Column32 = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            Label22 = new Label();
            lblWeightValue = new Label();
            lblTotalBoxes = new Label();
            tbD2H = new TabControl();
            tbShipmet = new TabPage();
            pnlShipmentDetail = new Panel();
            Button2 = new Button();
            lblTo = new Label();
            lblSenderName = new Label();
            txtConNo = new TextBox();
            txtRecipientAddress = new TextBox();
            Label25 = new Label();
            Label26 = new Label();
            GroupBox8 = new GroupBox();
            lblCODPercent = new Label();
            lblCODAccount = new Label();
            GroupBox7 = new GroupBox();
            txtCODAmount = new TextBox();
            GroupBox1 = new GroupBox();
            txtRecipientTambon = new TextBox();
            Button1 = new Button();
            Button5 = new Button();
            Label5 = new Label();
            txtRecipientMobile = new TextBox();
            Label48 = new Label();
            lblRecipientPhone1 = new Label();
            txtRecipientName = new TextBox();
            Label8 = new Label();
            lblRecipientName = new Label();
            txtSenderMobile = new TextBox();
            Label50 = new Label();
            txtSenderName = new TextBox();
            lblSenderPhone1 = new Label();
            Label37 = new Label();
            Label27 = new Label();
            PanelProduct = new Panel();
            label12 = new Label();
            txtProductCategoryRemark = new TextBox();
            txtProductRemark = new TextBox();
            bgProductRemark = new Button();
            bgProductCategoryRemark = new Button();
            label13 = new Label();
            cbbProductItem = new ComboBox();
            cbbProductCategory = new ComboBox();
            lblProductCategoryRemark = new Label();
            bgProductItem = new Button();
            lblProductRemark = new Label();
            starProductItem = new Label();
            bgProductCategory = new Button();
            GroupBox4 = new GroupBox();
            txtRecipientAmphur = new TextBox();
            GroupBox6 = new GroupBox();
            lblRecipientPostalCode = new Label();
            GroupBox5 = new GroupBox();
            txtRecipientProvince = new TextBox();
            btnNewLabel = new Button();
            pnlPackage = new Panel();
            txtScanConsignment = new TextBox();
            PicInfo = new PictureBox();
            txtD2HNo = new TextBox();
            btnComplete = new Button();
            btnSearchD2H = new Button();
            tbManage = new TabPage();
            lblD2HNo = new Label();
            Label11 = new Label();
            GroupBox2 = new GroupBox();
            TimerD2HConvertToShipmentQueue = new System.Windows.Forms.Timer(components);
            tbPayment.SuspendLayout();
            ((ISupportInitialize)dgvPaymentVAS).BeginInit();
            ((ISupportInitialize)dgvPaymentPackage).BeginInit();
            ((ISupportInitialize)dgvPaymentSender).BeginInit();
            GroupBox3.SuspendLayout();
            ((ISupportInitialize)dgvManageD2HDetail).BeginInit();
            GroupBox9.SuspendLayout();
            tbHistory.SuspendLayout();
            ((ISupportInitialize)dgvHistory).BeginInit();
            ((ISupportInitialize)dgvManageD2HHead).BeginInit();
            ((ISupportInitialize)dgvSIPComplete).BeginInit();
            panel1.SuspendLayout();
            tbD2H.SuspendLayout();
            tbShipmet.SuspendLayout();
            pnlShipmentDetail.SuspendLayout();
            GroupBox8.SuspendLayout();
            GroupBox7.SuspendLayout();
            GroupBox1.SuspendLayout();
            PanelProduct.SuspendLayout();
            GroupBox4.SuspendLayout();
            GroupBox6.SuspendLayout();
            GroupBox5.SuspendLayout();
            pnlPackage.SuspendLayout();
            ((ISupportInitialize)PicInfo).BeginInit();
            tbManage.SuspendLayout();
            GroupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // tbPayment
            // 
            tbPayment.Controls.Add(btnCancelReceipt);
            tbPayment.Controls.Add(lblPaymentTotal);
            tbPayment.Controls.Add(Label24);
            tbPayment.Controls.Add(btnPayment);
            tbPayment.Controls.Add(dgvPaymentVAS);
            tbPayment.Controls.Add(dgvPaymentPackage);
            tbPayment.Controls.Add(dgvPaymentSender);
            tbPayment.Controls.Add(Label21);
            tbPayment.Controls.Add(GroupBox3);
            tbPayment.Location = new System.Drawing.Point(4, 32);
            tbPayment.Name = "tbPayment";
            tbPayment.Padding = new Padding(3);
            tbPayment.Size = new System.Drawing.Size(1352, 661);
            tbPayment.TabIndex = 3;
            tbPayment.Text = "3. การชำระเงิน";
            tbPayment.UseVisualStyleBackColor = true;
            // 
            // btnCancelReceipt
            // 
            btnCancelReceipt.Cursor = Cursors.Hand;
            btnCancelReceipt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelReceipt.FlatStyle = FlatStyle.Flat;
            btnCancelReceipt.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancelReceipt.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelReceipt.Location = new System.Drawing.Point(497, 558);
            btnCancelReceipt.Name = "btnCancelReceipt";
            btnCancelReceipt.Size = new System.Drawing.Size(177, 48);
            btnCancelReceipt.TabIndex = 326;
            btnCancelReceipt.Text = "ยกเลิก";
            btnCancelReceipt.UseVisualStyleBackColor = true;
            btnCancelReceipt.Visible = false;
            // 
            // lblPaymentTotal
            // 
            lblPaymentTotal.BackColor = System.Drawing.SystemColors.Control;
            lblPaymentTotal.BorderStyle = BorderStyle.FixedSingle;
            lblPaymentTotal.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 222);
            lblPaymentTotal.ForeColor = System.Drawing.Color.Black;
            lblPaymentTotal.Location = new System.Drawing.Point(778, 483);
            lblPaymentTotal.Name = "lblPaymentTotal";
            lblPaymentTotal.Size = new System.Drawing.Size(259, 62);
            lblPaymentTotal.TabIndex = 325;
            lblPaymentTotal.Text = "0.00";
            lblPaymentTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label24
            // 
            Label24.BackColor = System.Drawing.SystemColors.WindowFrame;
            Label24.BorderStyle = BorderStyle.FixedSingle;
            Label24.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            Label24.ForeColor = System.Drawing.Color.White;
            Label24.Location = new System.Drawing.Point(608, 483);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(164, 62);
            Label24.TabIndex = 324;
            Label24.Text = "จำนวนเงินทั้งสิ้น :\r\nTotal Amount :";
            Label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPayment
            // 
            btnPayment.Cursor = Cursors.Hand;
            btnPayment.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPayment.FlatStyle = FlatStyle.Flat;
            btnPayment.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPayment.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPayment.Location = new System.Drawing.Point(860, 558);
            btnPayment.Name = "btnPayment";
            btnPayment.Size = new System.Drawing.Size(177, 48);
            btnPayment.TabIndex = 66;
            btnPayment.Text = "ชำระเงิน";
            btnPayment.UseVisualStyleBackColor = true;
            btnPayment.Click += btnPayment_Click;
            // 
            // dgvPaymentVAS
            // 
            dgvPaymentVAS.AllowUserToAddRows = false;
            dgvPaymentVAS.AllowUserToDeleteRows = false;
            dgvPaymentVAS.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvPaymentVAS.BorderStyle = BorderStyle.None;
            dgvPaymentVAS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPaymentVAS.Columns.AddRange(new DataGridViewColumn[] { DataGridViewTextBoxColumn12, DataGridViewTextBoxColumn13 });
            dgvPaymentVAS.Location = new System.Drawing.Point(608, 355);
            dgvPaymentVAS.MultiSelect = false;
            dgvPaymentVAS.Name = "dgvPaymentVAS";
            dgvPaymentVAS.ReadOnly = true;
            dgvPaymentVAS.RowHeadersWidth = 51;
            dgvPaymentVAS.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaymentVAS.Size = new System.Drawing.Size(429, 125);
            dgvPaymentVAS.TabIndex = 65;
            // 
            // DataGridViewTextBoxColumn12
            // 
            DataGridViewTextBoxColumn12.DataPropertyName = "VASID";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Format = "dd/MM/yyyy";
            DataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle1;
            DataGridViewTextBoxColumn12.HeaderText = "ส่วนชำระเพิ่มเติมอื่นๆ";
            DataGridViewTextBoxColumn12.MinimumWidth = 6;
            DataGridViewTextBoxColumn12.Name = "DataGridViewTextBoxColumn12";
            DataGridViewTextBoxColumn12.ReadOnly = true;
            DataGridViewTextBoxColumn12.Width = 250;
            // 
            // DataGridViewTextBoxColumn13
            // 
            DataGridViewTextBoxColumn13.DataPropertyName = "VASTotal";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            DataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle2;
            DataGridViewTextBoxColumn13.HeaderText = "ยอดชำระ";
            DataGridViewTextBoxColumn13.MinimumWidth = 6;
            DataGridViewTextBoxColumn13.Name = "DataGridViewTextBoxColumn13";
            DataGridViewTextBoxColumn13.ReadOnly = true;
            DataGridViewTextBoxColumn13.Width = 130;
            // 
            // dgvPaymentPackage
            // 
            dgvPaymentPackage.AllowUserToAddRows = false;
            dgvPaymentPackage.AllowUserToDeleteRows = false;
            dgvPaymentPackage.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvPaymentPackage.BorderStyle = BorderStyle.None;
            dgvPaymentPackage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPaymentPackage.Columns.AddRange(new DataGridViewColumn[] { DataGridViewTextBoxColumn9, DataGridViewTextBoxColumn10, DataGridViewTextBoxColumn11 });
            dgvPaymentPackage.Location = new System.Drawing.Point(608, 117);
            dgvPaymentPackage.MultiSelect = false;
            dgvPaymentPackage.Name = "dgvPaymentPackage";
            dgvPaymentPackage.ReadOnly = true;
            dgvPaymentPackage.RowHeadersWidth = 51;
            dgvPaymentPackage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaymentPackage.Size = new System.Drawing.Size(429, 232);
            dgvPaymentPackage.TabIndex = 64;
            // 
            // DataGridViewTextBoxColumn9
            // 
            DataGridViewTextBoxColumn9.DataPropertyName = "ChargeableWeight";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Format = "dd/MM/yyyy";
            DataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle3;
            DataGridViewTextBoxColumn9.HeaderText = "น้ำหนัก";
            DataGridViewTextBoxColumn9.MinimumWidth = 6;
            DataGridViewTextBoxColumn9.Name = "DataGridViewTextBoxColumn9";
            DataGridViewTextBoxColumn9.ReadOnly = true;
            DataGridViewTextBoxColumn9.Width = 170;
            // 
            // DataGridViewTextBoxColumn10
            // 
            DataGridViewTextBoxColumn10.DataPropertyName = "TotalQty";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            DataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle4;
            DataGridViewTextBoxColumn10.HeaderText = "จำนวน";
            DataGridViewTextBoxColumn10.MinimumWidth = 6;
            DataGridViewTextBoxColumn10.Name = "DataGridViewTextBoxColumn10";
            DataGridViewTextBoxColumn10.ReadOnly = true;
            DataGridViewTextBoxColumn10.Width = 80;
            // 
            // DataGridViewTextBoxColumn11
            // 
            DataGridViewTextBoxColumn11.DataPropertyName = "TotalSurcharge";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            DataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle5;
            DataGridViewTextBoxColumn11.HeaderText = "ค่าขนส่ง";
            DataGridViewTextBoxColumn11.MinimumWidth = 6;
            DataGridViewTextBoxColumn11.Name = "DataGridViewTextBoxColumn11";
            DataGridViewTextBoxColumn11.ReadOnly = true;
            DataGridViewTextBoxColumn11.Width = 130;
            // 
            // dgvPaymentSender
            // 
            dgvPaymentSender.AllowUserToAddRows = false;
            dgvPaymentSender.AllowUserToDeleteRows = false;
            dgvPaymentSender.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvPaymentSender.BorderStyle = BorderStyle.None;
            dgvPaymentSender.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPaymentSender.Columns.AddRange(new DataGridViewColumn[] { DataGridViewTextBoxColumn101, DataGridViewTextBoxColumn102, DataGridViewTextBoxColumn103, DataGridViewTextBoxColumn104, DataGridViewTextBoxColumn105 });
            dgvPaymentSender.Location = new System.Drawing.Point(6, 117);
            dgvPaymentSender.MultiSelect = false;
            dgvPaymentSender.Name = "dgvPaymentSender";
            dgvPaymentSender.ReadOnly = true;
            dgvPaymentSender.RowHeadersWidth = 51;
            dgvPaymentSender.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaymentSender.Size = new System.Drawing.Size(596, 428);
            dgvPaymentSender.TabIndex = 63;
            dgvPaymentSender.RowEnter += dgvPaymentSender_RowEnter;
            // 
            // DataGridViewTextBoxColumn101
            // 
            DataGridViewTextBoxColumn101.DataPropertyName = "CreateDate";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "dd/MM/yyyy";
            DataGridViewTextBoxColumn101.DefaultCellStyle = dataGridViewCellStyle6;
            DataGridViewTextBoxColumn101.HeaderText = "วันที่";
            DataGridViewTextBoxColumn101.MinimumWidth = 6;
            DataGridViewTextBoxColumn101.Name = "DataGridViewTextBoxColumn101";
            DataGridViewTextBoxColumn101.ReadOnly = true;
            DataGridViewTextBoxColumn101.Width = 125;
            // 
            // DataGridViewTextBoxColumn102
            // 
            DataGridViewTextBoxColumn102.DataPropertyName = "SenderMobile";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn102.DefaultCellStyle = dataGridViewCellStyle7;
            DataGridViewTextBoxColumn102.HeaderText = "เบอร์โทร";
            DataGridViewTextBoxColumn102.MinimumWidth = 6;
            DataGridViewTextBoxColumn102.Name = "DataGridViewTextBoxColumn102";
            DataGridViewTextBoxColumn102.ReadOnly = true;
            DataGridViewTextBoxColumn102.Width = 150;
            // 
            // DataGridViewTextBoxColumn103
            // 
            DataGridViewTextBoxColumn103.DataPropertyName = "SenderName";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewTextBoxColumn103.DefaultCellStyle = dataGridViewCellStyle8;
            DataGridViewTextBoxColumn103.HeaderText = "ลูกค้า";
            DataGridViewTextBoxColumn103.MinimumWidth = 6;
            DataGridViewTextBoxColumn103.Name = "DataGridViewTextBoxColumn103";
            DataGridViewTextBoxColumn103.ReadOnly = true;
            DataGridViewTextBoxColumn103.Width = 220;
            // 
            // DataGridViewTextBoxColumn104
            // 
            DataGridViewTextBoxColumn104.DataPropertyName = "TotalBoxs";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn104.DefaultCellStyle = dataGridViewCellStyle9;
            DataGridViewTextBoxColumn104.HeaderText = "จำนวน";
            DataGridViewTextBoxColumn104.MinimumWidth = 6;
            DataGridViewTextBoxColumn104.Name = "DataGridViewTextBoxColumn104";
            DataGridViewTextBoxColumn104.ReadOnly = true;
            DataGridViewTextBoxColumn104.Width = 80;
            // 
            // DataGridViewTextBoxColumn105
            // 
            DataGridViewTextBoxColumn105.DataPropertyName = "TotalAmount";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            DataGridViewTextBoxColumn105.DefaultCellStyle = dataGridViewCellStyle10;
            DataGridViewTextBoxColumn105.HeaderText = "ยอดชำระ";
            DataGridViewTextBoxColumn105.MinimumWidth = 6;
            DataGridViewTextBoxColumn105.Name = "DataGridViewTextBoxColumn105";
            DataGridViewTextBoxColumn105.ReadOnly = true;
            DataGridViewTextBoxColumn105.Visible = false;
            DataGridViewTextBoxColumn105.Width = 120;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.BackColor = System.Drawing.Color.White;
            Label21.Cursor = Cursors.Hand;
            Label21.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label21.ForeColor = System.Drawing.Color.Black;
            Label21.Location = new System.Drawing.Point(6, 92);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(194, 24);
            Label21.TabIndex = 62;
            Label21.Text = "รายการข้อมูลพัสดุที่ยังไม่ชำระเงิน";
            Label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox3
            // 
            GroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox3.Controls.Add(txtSearchPaymentSenderName);
            GroupBox3.Controls.Add(Label16);
            GroupBox3.Controls.Add(btnPaymentSearch);
            GroupBox3.Controls.Add(chPaymentCreateDate);
            GroupBox3.Controls.Add(dtPaymentCompleteDate);
            GroupBox3.Controls.Add(Label17);
            GroupBox3.Controls.Add(txtSearchPaymentSenderMobile);
            GroupBox3.Controls.Add(Label18);
            GroupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            GroupBox3.Location = new System.Drawing.Point(6, 4);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(1109, 83);
            GroupBox3.TabIndex = 2;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "ค้นหา / Search";
            // 
            // txtSearchPaymentSenderName
            // 
            txtSearchPaymentSenderName.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchPaymentSenderName.BorderStyle = BorderStyle.None;
            txtSearchPaymentSenderName.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchPaymentSenderName.Location = new System.Drawing.Point(352, 19);
            txtSearchPaymentSenderName.Name = "txtSearchPaymentSenderName";
            txtSearchPaymentSenderName.Size = new System.Drawing.Size(184, 21);
            txtSearchPaymentSenderName.TabIndex = 14;
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.Location = new System.Drawing.Point(284, 22);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(62, 16);
            Label16.TabIndex = 13;
            Label16.Text = "ชื่อลูกค้า :";
            // 
            // btnPaymentSearch
            // 
            btnPaymentSearch.Cursor = Cursors.Hand;
            btnPaymentSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPaymentSearch.FlatStyle = FlatStyle.Flat;
            btnPaymentSearch.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPaymentSearch.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPaymentSearch.Location = new System.Drawing.Point(557, 19);
            btnPaymentSearch.Name = "btnPaymentSearch";
            btnPaymentSearch.Size = new System.Drawing.Size(100, 48);
            btnPaymentSearch.TabIndex = 10;
            btnPaymentSearch.Text = "ค้นหา";
            btnPaymentSearch.UseVisualStyleBackColor = true;
            btnPaymentSearch.Click += btnPaymentSearch_Click;
            // 
            // chPaymentCreateDate
            // 
            chPaymentCreateDate.AutoSize = true;
            chPaymentCreateDate.Checked = true;
            chPaymentCreateDate.CheckState = CheckState.Checked;
            chPaymentCreateDate.Location = new System.Drawing.Point(141, 49);
            chPaymentCreateDate.Name = "chPaymentCreateDate";
            chPaymentCreateDate.Size = new System.Drawing.Size(15, 14);
            chPaymentCreateDate.TabIndex = 5;
            chPaymentCreateDate.UseVisualStyleBackColor = true;
            // 
            // dtPaymentCompleteDate
            // 
            dtPaymentCompleteDate.CustomFormat = "d MMM yy";
            dtPaymentCompleteDate.Format = DateTimePickerFormat.Custom;
            dtPaymentCompleteDate.Location = new System.Drawing.Point(157, 44);
            dtPaymentCompleteDate.Name = "dtPaymentCompleteDate";
            dtPaymentCompleteDate.Size = new System.Drawing.Size(102, 23);
            dtPaymentCompleteDate.TabIndex = 3;
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.Location = new System.Drawing.Point(46, 47);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(89, 16);
            Label17.TabIndex = 2;
            Label17.Text = "วันที่ใบนำฝาก :";
            // 
            // txtSearchPaymentSenderMobile
            // 
            txtSearchPaymentSenderMobile.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchPaymentSenderMobile.BorderStyle = BorderStyle.None;
            txtSearchPaymentSenderMobile.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchPaymentSenderMobile.Location = new System.Drawing.Point(141, 20);
            txtSearchPaymentSenderMobile.Name = "txtSearchPaymentSenderMobile";
            txtSearchPaymentSenderMobile.Size = new System.Drawing.Size(118, 21);
            txtSearchPaymentSenderMobile.TabIndex = 1;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new System.Drawing.Point(63, 22);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(72, 16);
            Label18.TabIndex = 0;
            Label18.Text = "เบอร์ลูกค้า :";
            // 
            // DataGridViewTextBoxColumn301
            // 
            DataGridViewTextBoxColumn301.DataPropertyName = "Status";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn301.DefaultCellStyle = dataGridViewCellStyle11;
            DataGridViewTextBoxColumn301.HeaderText = "สถานะ";
            DataGridViewTextBoxColumn301.MinimumWidth = 6;
            DataGridViewTextBoxColumn301.Name = "DataGridViewTextBoxColumn301";
            DataGridViewTextBoxColumn301.ReadOnly = true;
            DataGridViewTextBoxColumn301.Width = 150;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.BackColor = System.Drawing.Color.White;
            Label2.Cursor = Cursors.Hand;
            Label2.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label2.ForeColor = System.Drawing.Color.Black;
            Label2.Location = new System.Drawing.Point(489, 91);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(173, 24);
            Label2.TabIndex = 63;
            Label2.Text = "รายการพัสดุ เลขที่ใบนำฝาก:";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtManageCreateDate
            // 
            dtManageCreateDate.CustomFormat = "d MMM yy";
            dtManageCreateDate.Format = DateTimePickerFormat.Custom;
            dtManageCreateDate.Location = new System.Drawing.Point(508, 20);
            dtManageCreateDate.Name = "dtManageCreateDate";
            dtManageCreateDate.Size = new System.Drawing.Size(102, 23);
            dtManageCreateDate.TabIndex = 16;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(421, 23);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(65, 16);
            Label3.TabIndex = 15;
            Label3.Text = "วันที่สร้าง :";
            // 
            // txtSearchManageSenderMobile
            // 
            txtSearchManageSenderMobile.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchManageSenderMobile.BorderStyle = BorderStyle.None;
            txtSearchManageSenderMobile.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchManageSenderMobile.Location = new System.Drawing.Point(492, 47);
            txtSearchManageSenderMobile.Name = "txtSearchManageSenderMobile";
            txtSearchManageSenderMobile.Size = new System.Drawing.Size(118, 21);
            txtSearchManageSenderMobile.TabIndex = 14;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(393, 50);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(93, 16);
            Label4.TabIndex = 13;
            Label4.Text = "เบอร์โทรลูกค้า :";
            // 
            // btnManageSearch
            // 
            btnManageSearch.Cursor = Cursors.Hand;
            btnManageSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnManageSearch.FlatStyle = FlatStyle.Flat;
            btnManageSearch.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnManageSearch.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnManageSearch.Location = new System.Drawing.Point(631, 19);
            btnManageSearch.Name = "btnManageSearch";
            btnManageSearch.Size = new System.Drawing.Size(100, 48);
            btnManageSearch.TabIndex = 10;
            btnManageSearch.Text = "ค้นหา";
            btnManageSearch.UseVisualStyleBackColor = true;
            btnManageSearch.Click += btnManageSearch_Click;
            // 
            // btnExcel
            // 
            btnExcel.Anchor = AnchorStyles.None;
            btnExcel.Cursor = Cursors.Hand;
            btnExcel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnExcel.FlatStyle = FlatStyle.Flat;
            btnExcel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btnExcel.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnExcel.Location = new System.Drawing.Point(958, 18);
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new System.Drawing.Size(107, 53);
            btnExcel.TabIndex = 62;
            btnExcel.Text = "Excel";
            btnExcel.UseVisualStyleBackColor = true;
            btnExcel.Visible = false;
            btnExcel.Click += btnExcel_Click;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(73, 50);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(62, 16);
            Label7.TabIndex = 2;
            Label7.Text = "ชื่อลูกค้า :";
            // 
            // btnCancelPackage
            // 
            btnCancelPackage.Anchor = AnchorStyles.None;
            btnCancelPackage.Cursor = Cursors.Hand;
            btnCancelPackage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelPackage.FlatStyle = FlatStyle.Flat;
            btnCancelPackage.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btnCancelPackage.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelPackage.Location = new System.Drawing.Point(535, 498);
            btnCancelPackage.Name = "btnCancelPackage";
            btnCancelPackage.Size = new System.Drawing.Size(162, 53);
            btnCancelPackage.TabIndex = 67;
            btnCancelPackage.Text = "ยกเลิกนำฝากพัสดุ";
            btnCancelPackage.UseVisualStyleBackColor = true;
            btnCancelPackage.Click += btnCancelPackage_Click;
            // 
            // btnPrintLP
            // 
            btnPrintLP.Anchor = AnchorStyles.None;
            btnPrintLP.Cursor = Cursors.Hand;
            btnPrintLP.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPrintLP.FlatStyle = FlatStyle.Flat;
            btnPrintLP.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btnPrintLP.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnPrintLP.Location = new System.Drawing.Point(1197, 498);
            btnPrintLP.Name = "btnPrintLP";
            btnPrintLP.Size = new System.Drawing.Size(107, 53);
            btnPrintLP.TabIndex = 66;
            btnPrintLP.Text = "พิมพ์สติ๊กเกอร์";
            btnPrintLP.UseVisualStyleBackColor = true;
            btnPrintLP.Click += btnPrintLP_Click;
            // 
            // btnCancelD2H
            // 
            btnCancelD2H.Anchor = AnchorStyles.None;
            btnCancelD2H.Cursor = Cursors.Hand;
            btnCancelD2H.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelD2H.FlatStyle = FlatStyle.Flat;
            btnCancelD2H.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btnCancelD2H.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnCancelD2H.Location = new System.Drawing.Point(49, 498);
            btnCancelD2H.Name = "btnCancelD2H";
            btnCancelD2H.Size = new System.Drawing.Size(162, 53);
            btnCancelD2H.TabIndex = 65;
            btnCancelD2H.Text = "ยกเลิกใบนำฝาก";
            btnCancelD2H.UseVisualStyleBackColor = true;
            btnCancelD2H.Click += btnCancelD2H_Click;
            // 
            // dgvManageD2HDetail
            // 
            dgvManageD2HDetail.AllowUserToAddRows = false;
            dgvManageD2HDetail.AllowUserToDeleteRows = false;
            dgvManageD2HDetail.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvManageD2HDetail.BorderStyle = BorderStyle.None;
            dgvManageD2HDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvManageD2HDetail.Columns.AddRange(new DataGridViewColumn[] { Column4, DataGridViewTextBoxColumn8, DataGridViewTextBoxColumn6, DataGridViewTextBoxColumn7, Column1, Column2, Column3 });
            dgvManageD2HDetail.Location = new System.Drawing.Point(461, 116);
            dgvManageD2HDetail.MultiSelect = false;
            dgvManageD2HDetail.Name = "dgvManageD2HDetail";
            dgvManageD2HDetail.ReadOnly = true;
            dgvManageD2HDetail.RowHeadersWidth = 51;
            dgvManageD2HDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvManageD2HDetail.Size = new System.Drawing.Size(843, 376);
            dgvManageD2HDetail.TabIndex = 64;
            // 
            // Column4
            // 
            Column4.DataPropertyName = "ID";
            Column4.HeaderText = "ID";
            Column4.MinimumWidth = 6;
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Visible = false;
            Column4.Width = 125;
            // 
            // DataGridViewTextBoxColumn8
            // 
            DataGridViewTextBoxColumn8.DataPropertyName = "SenderMobileNo";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle12;
            DataGridViewTextBoxColumn8.HeaderText = "เบอร์โทร";
            DataGridViewTextBoxColumn8.MinimumWidth = 6;
            DataGridViewTextBoxColumn8.Name = "DataGridViewTextBoxColumn8";
            DataGridViewTextBoxColumn8.ReadOnly = true;
            DataGridViewTextBoxColumn8.Width = 125;
            // 
            // DataGridViewTextBoxColumn6
            // 
            DataGridViewTextBoxColumn6.DataPropertyName = "SenderName";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle13;
            DataGridViewTextBoxColumn6.HeaderText = "ลูกค้า";
            DataGridViewTextBoxColumn6.MinimumWidth = 6;
            DataGridViewTextBoxColumn6.Name = "DataGridViewTextBoxColumn6";
            DataGridViewTextBoxColumn6.ReadOnly = true;
            DataGridViewTextBoxColumn6.Width = 150;
            // 
            // DataGridViewTextBoxColumn7
            // 
            DataGridViewTextBoxColumn7.DataPropertyName = "ConsignmentNo";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle14;
            DataGridViewTextBoxColumn7.HeaderText = "เลขที่พัสดุ";
            DataGridViewTextBoxColumn7.MinimumWidth = 6;
            DataGridViewTextBoxColumn7.Name = "DataGridViewTextBoxColumn7";
            DataGridViewTextBoxColumn7.ReadOnly = true;
            DataGridViewTextBoxColumn7.Width = 150;
            // 
            // Column1
            // 
            Column1.DataPropertyName = "Dimension";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column1.DefaultCellStyle = dataGridViewCellStyle15;
            Column1.HeaderText = "กว้าง x ยาว x สูง";
            Column1.MinimumWidth = 6;
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 140;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "RecipientMobileNo";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column2.DefaultCellStyle = dataGridViewCellStyle16;
            Column2.HeaderText = "เบอร์ผู้รับ";
            Column2.MinimumWidth = 6;
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 125;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "RecipientName";
            Column3.HeaderText = "ชื่อผู้รับ";
            Column3.MinimumWidth = 6;
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 170;
            // 
            // btnReceived
            // 
            btnReceived.Anchor = AnchorStyles.None;
            btnReceived.Cursor = Cursors.Hand;
            btnReceived.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnReceived.FlatStyle = FlatStyle.Flat;
            btnReceived.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            btnReceived.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnReceived.Location = new System.Drawing.Point(348, 498);
            btnReceived.Name = "btnReceived";
            btnReceived.Size = new System.Drawing.Size(107, 53);
            btnReceived.TabIndex = 68;
            btnReceived.Text = "พิมพ์ใบนำฝาก";
            btnReceived.UseVisualStyleBackColor = true;
            btnReceived.Click += btnReceived_Click;
            // 
            // txtSearchManageSenderName
            // 
            txtSearchManageSenderName.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchManageSenderName.BorderStyle = BorderStyle.None;
            txtSearchManageSenderName.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchManageSenderName.Location = new System.Drawing.Point(141, 47);
            txtSearchManageSenderName.Name = "txtSearchManageSenderName";
            txtSearchManageSenderName.Size = new System.Drawing.Size(231, 21);
            txtSearchManageSenderName.TabIndex = 1;
            // 
            // txtSearchManageD2HNo
            // 
            txtSearchManageD2HNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchManageD2HNo.BorderStyle = BorderStyle.None;
            txtSearchManageD2HNo.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchManageD2HNo.Location = new System.Drawing.Point(141, 20);
            txtSearchManageD2HNo.Name = "txtSearchManageD2HNo";
            txtSearchManageD2HNo.Size = new System.Drawing.Size(231, 21);
            txtSearchManageD2HNo.TabIndex = 1;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(40, 23);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(95, 16);
            Label10.TabIndex = 0;
            Label10.Text = "เลขที่ใบนำฝาก :";
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.BackColor = System.Drawing.Color.White;
            Label23.Cursor = Cursors.Hand;
            Label23.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label23.ForeColor = System.Drawing.Color.Black;
            Label23.Location = new System.Drawing.Point(6, 90);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(113, 24);
            Label23.TabIndex = 65;
            Label23.Text = "รายการข้อมูลพัสดุ";
            Label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox9
            // 
            GroupBox9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox9.Controls.Add(dtHisFrom);
            GroupBox9.Controls.Add(btnHistorySearch);
            GroupBox9.Controls.Add(Label20);
            GroupBox9.Controls.Add(dtHisTo);
            GroupBox9.Controls.Add(Label1);
            GroupBox9.Controls.Add(txtSearchHisSenderMobile);
            GroupBox9.Controls.Add(Label9);
            GroupBox9.Controls.Add(btnHistoryExcel);
            GroupBox9.Controls.Add(Label15);
            GroupBox9.Controls.Add(txtSearchHisSenderName);
            GroupBox9.Controls.Add(txtSearchHisD2HNo);
            GroupBox9.Controls.Add(Label19);
            GroupBox9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            GroupBox9.Location = new System.Drawing.Point(6, 4);
            GroupBox9.Name = "GroupBox9";
            GroupBox9.Size = new System.Drawing.Size(1109, 83);
            GroupBox9.TabIndex = 3;
            GroupBox9.TabStop = false;
            GroupBox9.Text = "ค้นหา / Search";
            // 
            // dtHisFrom
            // 
            dtHisFrom.CustomFormat = "d MMM yy";
            dtHisFrom.Format = DateTimePickerFormat.Custom;
            dtHisFrom.Location = new System.Drawing.Point(141, 20);
            dtHisFrom.Name = "dtHisFrom";
            dtHisFrom.Size = new System.Drawing.Size(102, 23);
            dtHisFrom.TabIndex = 20;
            dtHisFrom.ValueChanged += dtHisFrom_ValueChanged;
            // 
            // btnHistorySearch
            // 
            btnHistorySearch.Cursor = Cursors.Hand;
            btnHistorySearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnHistorySearch.FlatStyle = FlatStyle.Flat;
            btnHistorySearch.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnHistorySearch.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnHistorySearch.Location = new System.Drawing.Point(778, 22);
            btnHistorySearch.Name = "btnHistorySearch";
            btnHistorySearch.Size = new System.Drawing.Size(100, 48);
            btnHistorySearch.TabIndex = 19;
            btnHistorySearch.Text = "ค้นหา";
            btnHistorySearch.UseVisualStyleBackColor = true;
            btnHistorySearch.Click += btnHistorySearch_Click;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Location = new System.Drawing.Point(46, 23);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(89, 16);
            Label20.TabIndex = 17;
            Label20.Text = "วันที่ใบนำฝาก :";
            // 
            // dtHisTo
            // 
            dtHisTo.CustomFormat = "d MMM yy";
            dtHisTo.Format = DateTimePickerFormat.Custom;
            dtHisTo.Location = new System.Drawing.Point(295, 20);
            dtHisTo.Name = "dtHisTo";
            dtHisTo.Size = new System.Drawing.Size(102, 23);
            dtHisTo.TabIndex = 16;
            dtHisTo.ValueChanged += dtHisTo_ValueChanged;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(259, 23);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(30, 16);
            Label1.TabIndex = 15;
            Label1.Text = "ถึง :";
            // 
            // txtSearchHisSenderMobile
            // 
            txtSearchHisSenderMobile.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchHisSenderMobile.BorderStyle = BorderStyle.None;
            txtSearchHisSenderMobile.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchHisSenderMobile.Location = new System.Drawing.Point(537, 22);
            txtSearchHisSenderMobile.Name = "txtSearchHisSenderMobile";
            txtSearchHisSenderMobile.Size = new System.Drawing.Size(118, 21);
            txtSearchHisSenderMobile.TabIndex = 14;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(438, 25);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(93, 16);
            Label9.TabIndex = 13;
            Label9.Text = "เบอร์โทรลูกค้า :";
            // 
            // btnHistoryExcel
            // 
            btnHistoryExcel.Cursor = Cursors.Hand;
            btnHistoryExcel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnHistoryExcel.FlatStyle = FlatStyle.Flat;
            btnHistoryExcel.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnHistoryExcel.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnHistoryExcel.Location = new System.Drawing.Point(959, 22);
            btnHistoryExcel.Name = "btnHistoryExcel";
            btnHistoryExcel.Size = new System.Drawing.Size(100, 48);
            btnHistoryExcel.TabIndex = 10;
            btnHistoryExcel.Text = "Excel";
            btnHistoryExcel.UseVisualStyleBackColor = true;
            btnHistoryExcel.Click += btnHistoryExcel_Click;
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Location = new System.Drawing.Point(469, 52);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(62, 16);
            Label15.TabIndex = 2;
            Label15.Text = "ชื่อลูกค้า :";
            // 
            // txtSearchHisSenderName
            // 
            txtSearchHisSenderName.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchHisSenderName.BorderStyle = BorderStyle.None;
            txtSearchHisSenderName.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchHisSenderName.Location = new System.Drawing.Point(537, 49);
            txtSearchHisSenderName.Name = "txtSearchHisSenderName";
            txtSearchHisSenderName.Size = new System.Drawing.Size(172, 21);
            txtSearchHisSenderName.TabIndex = 1;
            // 
            // txtSearchHisD2HNo
            // 
            txtSearchHisD2HNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSearchHisD2HNo.BorderStyle = BorderStyle.None;
            txtSearchHisD2HNo.Font = new System.Drawing.Font("Calibri", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchHisD2HNo.Location = new System.Drawing.Point(141, 49);
            txtSearchHisD2HNo.Name = "txtSearchHisD2HNo";
            txtSearchHisD2HNo.Size = new System.Drawing.Size(256, 21);
            txtSearchHisD2HNo.TabIndex = 1;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(40, 52);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(95, 16);
            Label19.TabIndex = 0;
            Label19.Text = "เลขที่ใบนำฝาก :";
            // 
            // TimerWeightScale
            // 
            TimerWeightScale.Interval = 250;
            TimerWeightScale.Tick += TimerWeightScale_Tick;
            // 
            // tbHistory
            // 
            tbHistory.Controls.Add(dgvHistory);
            tbHistory.Controls.Add(Label23);
            tbHistory.Controls.Add(GroupBox9);
            tbHistory.Location = new System.Drawing.Point(4, 32);
            tbHistory.Name = "tbHistory";
            tbHistory.Padding = new Padding(3);
            tbHistory.Size = new System.Drawing.Size(1352, 661);
            tbHistory.TabIndex = 4;
            tbHistory.Text = "4. สืบค้นข้อมูล และรายงาน";
            tbHistory.UseVisualStyleBackColor = true;
            // 
            // dgvHistory
            // 
            dgvHistory.AllowUserToAddRows = false;
            dgvHistory.AllowUserToDeleteRows = false;
            dgvHistory.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvHistory.BorderStyle = BorderStyle.None;
            dgvHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvHistory.Columns.AddRange(new DataGridViewColumn[] { DataGridViewTextBoxColumn14, Column5, Column6, Column7, Column8, DataGridViewTextBoxColumn17, DataGridViewTextBoxColumn16, Column14, Column15, Column16, DataGridViewTextBoxColumn15, Column17, Column18, Column19, Column20, Column21, Column22, Column23, Column25, Column26, Column24, Column27 });
            dgvHistory.Location = new System.Drawing.Point(6, 115);
            dgvHistory.MultiSelect = false;
            dgvHistory.Name = "dgvHistory";
            dgvHistory.ReadOnly = true;
            dgvHistory.RowHeadersWidth = 51;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHistory.Size = new System.Drawing.Size(1340, 472);
            dgvHistory.TabIndex = 66;
            // 
            // DataGridViewTextBoxColumn14
            // 
            DataGridViewTextBoxColumn14.DataPropertyName = "ConsignmentNo";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle17;
            DataGridViewTextBoxColumn14.HeaderText = "เลขที่พัสดุ";
            DataGridViewTextBoxColumn14.MinimumWidth = 6;
            DataGridViewTextBoxColumn14.Name = "DataGridViewTextBoxColumn14";
            DataGridViewTextBoxColumn14.ReadOnly = true;
            DataGridViewTextBoxColumn14.Width = 150;
            // 
            // Column5
            // 
            Column5.DataPropertyName = "D2HNo";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column5.DefaultCellStyle = dataGridViewCellStyle18;
            Column5.HeaderText = "เลขที่ใบนำฝาก";
            Column5.MinimumWidth = 6;
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 150;
            // 
            // Column6
            // 
            Column6.DataPropertyName = "BranchID";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column6.DefaultCellStyle = dataGridViewCellStyle19;
            Column6.HeaderText = "รหัสสาขา";
            Column6.MinimumWidth = 6;
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Width = 125;
            // 
            // Column7
            // 
            Column7.DataPropertyName = "SenderName";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column7.DefaultCellStyle = dataGridViewCellStyle20;
            Column7.HeaderText = "ชื่อผู้ส่ง";
            Column7.MinimumWidth = 6;
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 200;
            // 
            // Column8
            // 
            Column8.DataPropertyName = "SenderMobile";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column8.DefaultCellStyle = dataGridViewCellStyle21;
            Column8.HeaderText = "เบอร์ผู้ส่ง";
            Column8.MinimumWidth = 6;
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            Column8.Width = 125;
            // 
            // DataGridViewTextBoxColumn17
            // 
            DataGridViewTextBoxColumn17.DataPropertyName = "RecipientName";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle22;
            DataGridViewTextBoxColumn17.HeaderText = "ชื่อผู้รับ";
            DataGridViewTextBoxColumn17.MinimumWidth = 6;
            DataGridViewTextBoxColumn17.Name = "DataGridViewTextBoxColumn17";
            DataGridViewTextBoxColumn17.ReadOnly = true;
            DataGridViewTextBoxColumn17.Width = 200;
            // 
            // DataGridViewTextBoxColumn16
            // 
            DataGridViewTextBoxColumn16.DataPropertyName = "RecipientMobile";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle23;
            DataGridViewTextBoxColumn16.HeaderText = "เบอร์ผู้รับ";
            DataGridViewTextBoxColumn16.MinimumWidth = 6;
            DataGridViewTextBoxColumn16.Name = "DataGridViewTextBoxColumn16";
            DataGridViewTextBoxColumn16.ReadOnly = true;
            DataGridViewTextBoxColumn16.Width = 125;
            // 
            // Column14
            // 
            Column14.DataPropertyName = "RecipientFullAddress";
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column14.DefaultCellStyle = dataGridViewCellStyle24;
            Column14.HeaderText = "ที่อยู่ผู้รับ";
            Column14.MinimumWidth = 6;
            Column14.Name = "Column14";
            Column14.ReadOnly = true;
            Column14.Width = 200;
            // 
            // Column15
            // 
            Column15.DataPropertyName = "RecipientPostalCode";
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column15.DefaultCellStyle = dataGridViewCellStyle25;
            Column15.HeaderText = "รหัสไปรษณีย์";
            Column15.MinimumWidth = 6;
            Column15.Name = "Column15";
            Column15.ReadOnly = true;
            Column15.Width = 120;
            // 
            // Column16
            // 
            Column16.DataPropertyName = "ServiceCode";
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column16.DefaultCellStyle = dataGridViewCellStyle26;
            Column16.HeaderText = "SC";
            Column16.MinimumWidth = 6;
            Column16.Name = "Column16";
            Column16.ReadOnly = true;
            Column16.Width = 60;
            // 
            // DataGridViewTextBoxColumn15
            // 
            DataGridViewTextBoxColumn15.DataPropertyName = "Dimension";
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle27;
            DataGridViewTextBoxColumn15.HeaderText = "กว้าง x ยาว x สูง";
            DataGridViewTextBoxColumn15.MinimumWidth = 6;
            DataGridViewTextBoxColumn15.Name = "DataGridViewTextBoxColumn15";
            DataGridViewTextBoxColumn15.ReadOnly = true;
            DataGridViewTextBoxColumn15.Width = 150;
            // 
            // Column17
            // 
            Column17.DataPropertyName = "ChargeableWeight";
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            Column17.DefaultCellStyle = dataGridViewCellStyle28;
            Column17.HeaderText = "น้ำหนัก";
            Column17.MinimumWidth = 6;
            Column17.Name = "Column17";
            Column17.ReadOnly = true;
            Column17.Width = 80;
            // 
            // Column18
            // 
            Column18.DataPropertyName = "ReceiptNo";
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column18.DefaultCellStyle = dataGridViewCellStyle29;
            Column18.HeaderText = "เลขที่ใบเสร็จ";
            Column18.MinimumWidth = 6;
            Column18.Name = "Column18";
            Column18.ReadOnly = true;
            Column18.Width = 150;
            // 
            // Column19
            // 
            Column19.DataPropertyName = "ReceiptDate";
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.Format = "dd/MM/yyyy";
            dataGridViewCellStyle30.NullValue = null;
            Column19.DefaultCellStyle = dataGridViewCellStyle30;
            Column19.HeaderText = "วันที่ใบเสร็จ";
            Column19.MinimumWidth = 6;
            Column19.Name = "Column19";
            Column19.ReadOnly = true;
            Column19.Width = 125;
            // 
            // Column20
            // 
            Column20.DataPropertyName = "Qty";
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N0";
            Column20.DefaultCellStyle = dataGridViewCellStyle31;
            Column20.HeaderText = "จำนวน";
            Column20.MinimumWidth = 6;
            Column20.Name = "Column20";
            Column20.ReadOnly = true;
            Column20.Width = 125;
            // 
            // Column21
            // 
            Column21.DataPropertyName = "ReceiptType";
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column21.DefaultCellStyle = dataGridViewCellStyle32;
            Column21.HeaderText = "ประเภทใบเสร็จ";
            Column21.MinimumWidth = 6;
            Column21.Name = "Column21";
            Column21.ReadOnly = true;
            Column21.Width = 120;
            // 
            // Column22
            // 
            Column22.DataPropertyName = "CODAmount";
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N2";
            Column22.DefaultCellStyle = dataGridViewCellStyle33;
            Column22.HeaderText = "ยอด COD";
            Column22.MinimumWidth = 6;
            Column22.Name = "Column22";
            Column22.ReadOnly = true;
            Column22.Width = 125;
            // 
            // Column23
            // 
            Column23.DataPropertyName = "CODAccountID";
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column23.DefaultCellStyle = dataGridViewCellStyle34;
            Column23.HeaderText = "บัญชี COD";
            Column23.MinimumWidth = 6;
            Column23.Name = "Column23";
            Column23.ReadOnly = true;
            Column23.Width = 150;
            // 
            // Column25
            // 
            Column25.DataPropertyName = "TRANS";
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N2";
            Column25.DefaultCellStyle = dataGridViewCellStyle35;
            Column25.HeaderText = "TRANS";
            Column25.MinimumWidth = 6;
            Column25.Name = "Column25";
            Column25.ReadOnly = true;
            Column25.Width = 125;
            // 
            // Column26
            // 
            Column26.DataPropertyName = "RAS";
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N2";
            Column26.DefaultCellStyle = dataGridViewCellStyle36;
            Column26.HeaderText = "RAS";
            Column26.MinimumWidth = 6;
            Column26.Name = "Column26";
            Column26.ReadOnly = true;
            Column26.Width = 125;
            // 
            // Column24
            // 
            Column24.DataPropertyName = "FUEL";
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N2";
            Column24.DefaultCellStyle = dataGridViewCellStyle37;
            Column24.HeaderText = "FUEL";
            Column24.MinimumWidth = 6;
            Column24.Name = "Column24";
            Column24.ReadOnly = true;
            Column24.Width = 125;
            // 
            // Column27
            // 
            Column27.DataPropertyName = "UserName";
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column27.DefaultCellStyle = dataGridViewCellStyle38;
            Column27.HeaderText = "POS Username";
            Column27.MinimumWidth = 6;
            Column27.Name = "Column27";
            Column27.ReadOnly = true;
            Column27.Width = 150;
            // 
            // chManageCreateDate
            // 
            chManageCreateDate.AutoSize = true;
            chManageCreateDate.Checked = true;
            chManageCreateDate.CheckState = CheckState.Checked;
            chManageCreateDate.Location = new System.Drawing.Point(492, 25);
            chManageCreateDate.Name = "chManageCreateDate";
            chManageCreateDate.Size = new System.Drawing.Size(15, 14);
            chManageCreateDate.TabIndex = 17;
            chManageCreateDate.UseVisualStyleBackColor = true;
            // 
            // dgvManageD2HHead
            // 
            dgvManageD2HHead.AllowUserToAddRows = false;
            dgvManageD2HHead.AllowUserToDeleteRows = false;
            dgvManageD2HHead.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dgvManageD2HHead.BorderStyle = BorderStyle.None;
            dgvManageD2HHead.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvManageD2HHead.Columns.AddRange(new DataGridViewColumn[] { DataGridViewTextBoxColumn1, DataGridViewTextBoxColumn3, DataGridViewTextBoxColumn301 });
            dgvManageD2HHead.Location = new System.Drawing.Point(6, 116);
            dgvManageD2HHead.MultiSelect = false;
            dgvManageD2HHead.Name = "dgvManageD2HHead";
            dgvManageD2HHead.ReadOnly = true;
            dgvManageD2HHead.RowHeadersWidth = 51;
            dgvManageD2HHead.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvManageD2HHead.Size = new System.Drawing.Size(449, 376);
            dgvManageD2HHead.TabIndex = 61;
            dgvManageD2HHead.RowEnter += dgvManageD2HHead_RowEnter;
            // 
            // DataGridViewTextBoxColumn1
            // 
            DataGridViewTextBoxColumn1.DataPropertyName = "CreateDate";
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.Format = "dd/MM/yyyy";
            DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle39;
            DataGridViewTextBoxColumn1.HeaderText = "วันที่";
            DataGridViewTextBoxColumn1.MinimumWidth = 6;
            DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
            DataGridViewTextBoxColumn1.ReadOnly = true;
            DataGridViewTextBoxColumn1.Width = 125;
            // 
            // DataGridViewTextBoxColumn3
            // 
            DataGridViewTextBoxColumn3.DataPropertyName = "D2HNo";
            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle40;
            DataGridViewTextBoxColumn3.HeaderText = "เลขที่ใบนำฝาก";
            DataGridViewTextBoxColumn3.MinimumWidth = 6;
            DataGridViewTextBoxColumn3.Name = "DataGridViewTextBoxColumn3";
            DataGridViewTextBoxColumn3.ReadOnly = true;
            DataGridViewTextBoxColumn3.Width = 150;
            // 
            // Label14
            // 
            Label14.Font = new System.Drawing.Font("BrowalliaUPC", 40F, System.Drawing.FontStyle.Bold);
            Label14.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            Label14.Location = new System.Drawing.Point(9, 12);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(196, 56);
            Label14.TabIndex = 300;
            Label14.Text = "น้ำหนัก :";
            Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfirm
            // 
            btnConfirm.BackColor = System.Drawing.Color.DarkOrange;
            btnConfirm.Enabled = false;
            btnConfirm.Font = new System.Drawing.Font("BrowalliaUPC", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 222);
            btnConfirm.ForeColor = System.Drawing.Color.White;
            btnConfirm.Location = new System.Drawing.Point(839, 5);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new System.Drawing.Size(504, 86);
            btnConfirm.TabIndex = 2;
            btnConfirm.Text = "ยืนยันข้อมูล";
            btnConfirm.UseVisualStyleBackColor = false;
            btnConfirm.Click += btnConfirm_Click;
            // 
            // Label6
            // 
            Label6.BackColor = System.Drawing.SystemColors.WindowFrame;
            Label6.BorderStyle = BorderStyle.FixedSingle;
            Label6.Font = new System.Drawing.Font("BrowalliaUPC", 18F);
            Label6.ForeColor = System.Drawing.Color.White;
            Label6.Location = new System.Drawing.Point(839, 94);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(504, 30);
            Label6.TabIndex = 327;
            Label6.Text = "สแกนสำเร็จ";
            Label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClearD2HNo
            // 
            btnClearD2HNo.Font = new System.Drawing.Font("BrowalliaUPC", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 222);
            btnClearD2HNo.ForeColor = System.Drawing.Color.Black;
            btnClearD2HNo.Location = new System.Drawing.Point(365, 5);
            btnClearD2HNo.Name = "btnClearD2HNo";
            btnClearD2HNo.Size = new System.Drawing.Size(46, 37);
            btnClearD2HNo.TabIndex = 326;
            btnClearD2HNo.Text = "X";
            btnClearD2HNo.UseVisualStyleBackColor = true;
            btnClearD2HNo.Click += btnClearD2HNo_Click;
            // 
            // dgvSIPComplete
            // 
            dgvSIPComplete.AllowUserToAddRows = false;
            dgvSIPComplete.AllowUserToDeleteRows = false;
            dgvSIPComplete.BackgroundColor = System.Drawing.Color.White;
            dgvSIPComplete.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvSIPComplete.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSIPComplete.Columns.AddRange(new DataGridViewColumn[] { Column29, Column11, Column9, Column30, Column35, Column10, Column12, Column13, Column28, Column33, Column32 });
            dgvSIPComplete.Location = new System.Drawing.Point(839, 130);
            dgvSIPComplete.MultiSelect = false;
            dgvSIPComplete.Name = "dgvSIPComplete";
            dgvSIPComplete.ReadOnly = true;
            dgvSIPComplete.RowHeadersVisible = false;
            dgvSIPComplete.RowHeadersWidth = 51;
            dgvSIPComplete.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSIPComplete.Size = new System.Drawing.Size(504, 444);
            dgvSIPComplete.TabIndex = 324;
            dgvSIPComplete.CellMouseDoubleClick += dgvSIPComplete_CellMouseDoubleClick;
            dgvSIPComplete.CellMouseDown += dgvSIPComplete_CellMouseDown;
            // 
            // Column29
            // 
            Column29.DataPropertyName = "D2HScanItemID";
            dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle41.Format = "N0";
            Column29.DefaultCellStyle = dataGridViewCellStyle41;
            Column29.HeaderText = "ID";
            Column29.MinimumWidth = 6;
            Column29.Name = "Column29";
            Column29.ReadOnly = true;
            Column29.Visible = false;
            Column29.Width = 125;
            // 
            // Column11
            // 
            Column11.DataPropertyName = "SIPDate";
            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle42.Format = "HH:mm:ss";
            Column11.DefaultCellStyle = dataGridViewCellStyle42;
            Column11.HeaderText = "Time";
            Column11.MinimumWidth = 6;
            Column11.Name = "Column11";
            Column11.ReadOnly = true;
            Column11.Visible = false;
            Column11.Width = 80;
            // 
            // Column9
            // 
            Column9.DataPropertyName = "ConsignmentNo";
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column9.DefaultCellStyle = dataGridViewCellStyle43;
            Column9.HeaderText = "Consignment";
            Column9.MinimumWidth = 6;
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            Column9.Width = 130;
            // 
            // Column30
            // 
            Column30.DataPropertyName = "SumDimension";
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column30.DefaultCellStyle = dataGridViewCellStyle44;
            Column30.HeaderText = "Sum of Dimension";
            Column30.MinimumWidth = 6;
            Column30.Name = "Column30";
            Column30.ReadOnly = true;
            Column30.Width = 137;
            // 
            // Column35
            // 
            Column35.DataPropertyName = "ChargeableWeight";
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N2";
            Column35.DefaultCellStyle = dataGridViewCellStyle45;
            Column35.HeaderText = "Chargeable Weight";
            Column35.MinimumWidth = 6;
            Column35.Name = "Column35";
            Column35.ReadOnly = true;
            Column35.Width = 142;
            // 
            // Column10
            // 
            Column10.DataPropertyName = "TRANS";
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle46.Format = "N2";
            Column10.DefaultCellStyle = dataGridViewCellStyle46;
            Column10.HeaderText = "TRANS";
            Column10.MinimumWidth = 6;
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            Column10.Width = 55;
            // 
            // Column12
            // 
            Column12.DataPropertyName = "RAS";
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle47.Format = "N2";
            Column12.DefaultCellStyle = dataGridViewCellStyle47;
            Column12.HeaderText = "RAS";
            Column12.MinimumWidth = 6;
            Column12.Name = "Column12";
            Column12.ReadOnly = true;
            Column12.Width = 55;
            // 
            // Column13
            // 
            Column13.DataPropertyName = "FUEL";
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle48.Format = "N2";
            Column13.DefaultCellStyle = dataGridViewCellStyle48;
            Column13.HeaderText = "FUEL";
            Column13.MinimumWidth = 6;
            Column13.Name = "Column13";
            Column13.ReadOnly = true;
            Column13.Width = 55;
            // 
            // Column28
            // 
            Column28.DataPropertyName = "SenderMobile";
            Column28.HeaderText = "เบอร์ผู้ส่ง";
            Column28.MinimumWidth = 6;
            Column28.Name = "Column28";
            Column28.ReadOnly = true;
            Column28.Width = 90;
            // 
            // Column33
            // 
            Column33.DataPropertyName = "RecipientName";
            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Column33.DefaultCellStyle = dataGridViewCellStyle49;
            Column33.HeaderText = "ชื่อผู้รับ";
            Column33.MinimumWidth = 6;
            Column33.Name = "Column33";
            Column33.ReadOnly = true;
            Column33.Width = 95;
            // 
            // Column32
            // 
            Column32.DataPropertyName = "CODAmount";
            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle50.Format = "N2";
            Column32.DefaultCellStyle = dataGridViewCellStyle50;
            Column32.HeaderText = "ยอด COD";
            Column32.MinimumWidth = 6;
            Column32.Name = "Column32";
            Column32.ReadOnly = true;
            Column32.Width = 110;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(Label22);
            panel1.Controls.Add(lblWeightValue);
            panel1.Controls.Add(Label14);
            panel1.Location = new System.Drawing.Point(329, 578);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(506, 80);
            panel1.TabIndex = 321;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Font = new System.Drawing.Font("Calibri", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label22.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label22.Location = new System.Drawing.Point(403, 10);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(102, 66);
            Label22.TabIndex = 302;
            Label22.Text = "KG.";
            // 
            // lblWeightValue
            // 
            lblWeightValue.Font = new System.Drawing.Font("Calibri", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblWeightValue.ForeColor = System.Drawing.Color.Red;
            lblWeightValue.Location = new System.Drawing.Point(207, 8);
            lblWeightValue.Name = "lblWeightValue";
            lblWeightValue.Size = new System.Drawing.Size(213, 60);
            lblWeightValue.TabIndex = 301;
            lblWeightValue.Text = "20.000";
            lblWeightValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblWeightValue.DoubleClick += lblWeightValue_DoubleClick;
            // 
            // lblTotalBoxes
            // 
            lblTotalBoxes.BackColor = System.Drawing.Color.DarkOrange;
            lblTotalBoxes.Font = new System.Drawing.Font("BrowalliaUPC", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 222);
            lblTotalBoxes.ForeColor = System.Drawing.Color.White;
            lblTotalBoxes.Location = new System.Drawing.Point(6, 46);
            lblTotalBoxes.Name = "lblTotalBoxes";
            lblTotalBoxes.Size = new System.Drawing.Size(318, 42);
            lblTotalBoxes.TabIndex = 163;
            lblTotalBoxes.Text = "TOTAL : 0";
            lblTotalBoxes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbD2H
            // 
            tbD2H.Controls.Add(tbShipmet);
            tbD2H.Controls.Add(tbManage);
            tbD2H.Controls.Add(tbPayment);
            tbD2H.Controls.Add(tbHistory);
            tbD2H.Font = new System.Drawing.Font("BrowalliaUPC", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            tbD2H.Location = new System.Drawing.Point(12, 12);
            tbD2H.Name = "tbD2H";
            tbD2H.SelectedIndex = 0;
            tbD2H.Size = new System.Drawing.Size(1360, 697);
            tbD2H.TabIndex = 2;
            tbD2H.SelectedIndexChanged += tbD2H_SelectedIndexChanged;
            // 
            // tbShipmet
            // 
            tbShipmet.Controls.Add(pnlShipmentDetail);
            tbShipmet.Controls.Add(pnlPackage);
            tbShipmet.Controls.Add(txtScanConsignment);
            tbShipmet.Controls.Add(panel1);
            tbShipmet.Controls.Add(btnConfirm);
            tbShipmet.Controls.Add(Label6);
            tbShipmet.Controls.Add(btnClearD2HNo);
            tbShipmet.Controls.Add(PicInfo);
            tbShipmet.Controls.Add(dgvSIPComplete);
            tbShipmet.Controls.Add(lblTotalBoxes);
            tbShipmet.Controls.Add(txtD2HNo);
            tbShipmet.Controls.Add(btnComplete);
            tbShipmet.Controls.Add(btnSearchD2H);
            tbShipmet.Location = new System.Drawing.Point(4, 32);
            tbShipmet.Name = "tbShipmet";
            tbShipmet.Padding = new Padding(3);
            tbShipmet.Size = new System.Drawing.Size(1352, 661);
            tbShipmet.TabIndex = 0;
            tbShipmet.Text = "1. นำพัสดุเข้าระบบ";
            tbShipmet.UseVisualStyleBackColor = true;
            // 
            // pnlShipmentDetail
            // 
            pnlShipmentDetail.AutoScroll = true;
            pnlShipmentDetail.Controls.Add(Button2);
            pnlShipmentDetail.Controls.Add(lblTo);
            pnlShipmentDetail.Controls.Add(lblSenderName);
            pnlShipmentDetail.Controls.Add(txtConNo);
            pnlShipmentDetail.Controls.Add(txtRecipientAddress);
            pnlShipmentDetail.Controls.Add(Label25);
            pnlShipmentDetail.Controls.Add(Label26);
            pnlShipmentDetail.Controls.Add(GroupBox8);
            pnlShipmentDetail.Controls.Add(GroupBox7);
            pnlShipmentDetail.Controls.Add(GroupBox1);
            pnlShipmentDetail.Controls.Add(Button1);
            pnlShipmentDetail.Controls.Add(Button5);
            pnlShipmentDetail.Controls.Add(Label5);
            pnlShipmentDetail.Controls.Add(txtRecipientMobile);
            pnlShipmentDetail.Controls.Add(Label48);
            pnlShipmentDetail.Controls.Add(lblRecipientPhone1);
            pnlShipmentDetail.Controls.Add(txtRecipientName);
            pnlShipmentDetail.Controls.Add(Label8);
            pnlShipmentDetail.Controls.Add(lblRecipientName);
            pnlShipmentDetail.Controls.Add(txtSenderMobile);
            pnlShipmentDetail.Controls.Add(Label50);
            pnlShipmentDetail.Controls.Add(txtSenderName);
            pnlShipmentDetail.Controls.Add(lblSenderPhone1);
            pnlShipmentDetail.Controls.Add(Label37);
            pnlShipmentDetail.Controls.Add(Label27);
            pnlShipmentDetail.Controls.Add(PanelProduct);
            pnlShipmentDetail.Controls.Add(GroupBox4);
            pnlShipmentDetail.Controls.Add(GroupBox6);
            pnlShipmentDetail.Controls.Add(GroupBox5);
            pnlShipmentDetail.Controls.Add(btnNewLabel);
            pnlShipmentDetail.Location = new System.Drawing.Point(329, 44);
            pnlShipmentDetail.Name = "pnlShipmentDetail";
            pnlShipmentDetail.Size = new System.Drawing.Size(507, 538);
            pnlShipmentDetail.TabIndex = 332;
            // 
            // Button2
            // 
            Button2.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            Button2.Cursor = Cursors.IBeam;
            Button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Button2.FlatStyle = FlatStyle.Flat;
            Button2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button2.ForeColor = System.Drawing.Color.White;
            Button2.Location = new System.Drawing.Point(12, 120);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(484, 5);
            Button2.TabIndex = 302;
            Button2.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button2.UseVisualStyleBackColor = false;
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Font = new System.Drawing.Font("BrowalliaUPC", 16F, System.Drawing.FontStyle.Bold);
            lblTo.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            lblTo.Location = new System.Drawing.Point(8, 93);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(42, 29);
            lblTo.TabIndex = 303;
            lblTo.Text = "ผู้รับ";
            // 
            // lblSenderName
            // 
            lblSenderName.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            lblSenderName.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lblSenderName.Location = new System.Drawing.Point(21, 88);
            lblSenderName.Name = "lblSenderName";
            lblSenderName.Size = new System.Drawing.Size(87, 21);
            lblSenderName.TabIndex = 116;
            lblSenderName.Text = "ชื่อผู้ส่ง :";
            lblSenderName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConNo
            // 
            txtConNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtConNo.Font = new System.Drawing.Font("BrowalliaUPC", 18F);
            txtConNo.Location = new System.Drawing.Point(85, 4);
            txtConNo.Name = "txtConNo";
            txtConNo.ReadOnly = true;
            txtConNo.Size = new System.Drawing.Size(376, 37);
            txtConNo.TabIndex = 329;
            txtConNo.TextAlign = HorizontalAlignment.Center;
            // 
            // txtRecipientAddress
            // 
            txtRecipientAddress.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientAddress.BorderStyle = BorderStyle.None;
            txtRecipientAddress.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtRecipientAddress.Location = new System.Drawing.Point(124, 186);
            txtRecipientAddress.MaxLength = 150;
            txtRecipientAddress.Name = "txtRecipientAddress";
            txtRecipientAddress.ReadOnly = true;
            txtRecipientAddress.Size = new System.Drawing.Size(337, 24);
            txtRecipientAddress.TabIndex = 348;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            Label25.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label25.Location = new System.Drawing.Point(106, 189);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(16, 16);
            Label25.TabIndex = 350;
            Label25.Text = "*";
            // 
            // Label26
            // 
            Label26.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            Label26.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            Label26.Location = new System.Drawing.Point(25, 186);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(85, 21);
            Label26.TabIndex = 349;
            Label26.Text = "ที่อยู่ :";
            Label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox8
            // 
            GroupBox8.Controls.Add(lblCODPercent);
            GroupBox8.Controls.Add(lblCODAccount);
            GroupBox8.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox8.Location = new System.Drawing.Point(207, 465);
            GroupBox8.Name = "GroupBox8";
            GroupBox8.Size = new System.Drawing.Size(287, 70);
            GroupBox8.TabIndex = 347;
            GroupBox8.TabStop = false;
            GroupBox8.Text = "บัญชี COD";
            // 
            // lblCODPercent
            // 
            lblCODPercent.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            lblCODPercent.Cursor = Cursors.Hand;
            lblCODPercent.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCODPercent.Location = new System.Drawing.Point(203, 22);
            lblCODPercent.Name = "lblCODPercent";
            lblCODPercent.Size = new System.Drawing.Size(74, 36);
            lblCODPercent.TabIndex = 306;
            lblCODPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCODAccount
            // 
            lblCODAccount.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            lblCODAccount.Cursor = Cursors.Hand;
            lblCODAccount.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCODAccount.Location = new System.Drawing.Point(10, 22);
            lblCODAccount.Name = "lblCODAccount";
            lblCODAccount.Size = new System.Drawing.Size(184, 36);
            lblCODAccount.TabIndex = 305;
            lblCODAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblCODAccount.DoubleClick += lblCODAccount_DoubleClick;
            // 
            // GroupBox7
            // 
            GroupBox7.Controls.Add(txtCODAmount);
            GroupBox7.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox7.Location = new System.Drawing.Point(10, 465);
            GroupBox7.Name = "GroupBox7";
            GroupBox7.Size = new System.Drawing.Size(195, 70);
            GroupBox7.TabIndex = 346;
            GroupBox7.TabStop = false;
            GroupBox7.Text = "ยอด COD";
            // 
            // txtCODAmount
            // 
            txtCODAmount.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtCODAmount.BorderStyle = BorderStyle.None;
            txtCODAmount.Font = new System.Drawing.Font("Verdana", 22F);
            txtCODAmount.Location = new System.Drawing.Point(10, 24);
            txtCODAmount.MaxLength = 20;
            txtCODAmount.Name = "txtCODAmount";
            txtCODAmount.ReadOnly = true;
            txtCODAmount.Size = new System.Drawing.Size(179, 36);
            txtCODAmount.TabIndex = 338;
            txtCODAmount.TextAlign = HorizontalAlignment.Right;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(txtRecipientTambon);
            GroupBox1.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox1.Location = new System.Drawing.Point(12, 209);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(229, 65);
            GroupBox1.TabIndex = 345;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "ตำบล";
            // 
            // txtRecipientTambon
            // 
            txtRecipientTambon.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientTambon.BorderStyle = BorderStyle.None;
            txtRecipientTambon.Font = new System.Drawing.Font("Trebuchet MS", 20F);
            txtRecipientTambon.Location = new System.Drawing.Point(10, 24);
            txtRecipientTambon.MaxLength = 150;
            txtRecipientTambon.Name = "txtRecipientTambon";
            txtRecipientTambon.ReadOnly = true;
            txtRecipientTambon.Size = new System.Drawing.Size(215, 31);
            txtRecipientTambon.TabIndex = 329;
            // 
            // Button1
            // 
            Button1.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            Button1.Cursor = Cursors.IBeam;
            Button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Button1.FlatStyle = FlatStyle.Flat;
            Button1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button1.ForeColor = System.Drawing.Color.White;
            Button1.Location = new System.Drawing.Point(12, 459);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(484, 5);
            Button1.TabIndex = 341;
            Button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button1.UseVisualStyleBackColor = false;
            // 
            // Button5
            // 
            Button5.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            Button5.Cursor = Cursors.IBeam;
            Button5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Button5.FlatStyle = FlatStyle.Flat;
            Button5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Button5.ForeColor = System.Drawing.Color.White;
            Button5.Location = new System.Drawing.Point(10, 45);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(484, 5);
            Button5.TabIndex = 302;
            Button5.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button5.UseVisualStyleBackColor = false;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("BrowalliaUPC", 16F, System.Drawing.FontStyle.Bold);
            Label5.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label5.Location = new System.Drawing.Point(8, 18);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(41, 29);
            Label5.TabIndex = 301;
            Label5.Text = "ผู้ส่ง";
            // 
            // txtRecipientMobile
            // 
            txtRecipientMobile.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientMobile.BorderStyle = BorderStyle.None;
            txtRecipientMobile.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtRecipientMobile.Location = new System.Drawing.Point(124, 131);
            txtRecipientMobile.MaxLength = 20;
            txtRecipientMobile.Name = "txtRecipientMobile";
            txtRecipientMobile.ReadOnly = true;
            txtRecipientMobile.Size = new System.Drawing.Size(337, 24);
            txtRecipientMobile.TabIndex = 121;
            // 
            // Label48
            // 
            Label48.AutoSize = true;
            Label48.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            Label48.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label48.Location = new System.Drawing.Point(106, 138);
            Label48.Name = "Label48";
            Label48.Size = new System.Drawing.Size(16, 16);
            Label48.TabIndex = 129;
            Label48.Text = "*";
            // 
            // lblRecipientPhone1
            // 
            lblRecipientPhone1.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            lblRecipientPhone1.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lblRecipientPhone1.Location = new System.Drawing.Point(25, 132);
            lblRecipientPhone1.Name = "lblRecipientPhone1";
            lblRecipientPhone1.Size = new System.Drawing.Size(77, 21);
            lblRecipientPhone1.TabIndex = 125;
            lblRecipientPhone1.Text = "เบอร์ติดต่อ (1):";
            lblRecipientPhone1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecipientName
            // 
            txtRecipientName.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientName.BorderStyle = BorderStyle.None;
            txtRecipientName.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtRecipientName.Location = new System.Drawing.Point(124, 159);
            txtRecipientName.MaxLength = 150;
            txtRecipientName.Name = "txtRecipientName";
            txtRecipientName.ReadOnly = true;
            txtRecipientName.Size = new System.Drawing.Size(337, 24);
            txtRecipientName.TabIndex = 122;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            Label8.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label8.Location = new System.Drawing.Point(106, 162);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(16, 16);
            Label8.TabIndex = 127;
            Label8.Text = "*";
            // 
            // lblRecipientName
            // 
            lblRecipientName.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            lblRecipientName.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lblRecipientName.Location = new System.Drawing.Point(25, 159);
            lblRecipientName.Name = "lblRecipientName";
            lblRecipientName.Size = new System.Drawing.Size(85, 21);
            lblRecipientName.TabIndex = 126;
            lblRecipientName.Text = "ชื่อผู้รับ :";
            lblRecipientName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSenderMobile
            // 
            txtSenderMobile.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSenderMobile.BorderStyle = BorderStyle.None;
            txtSenderMobile.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtSenderMobile.Location = new System.Drawing.Point(124, 59);
            txtSenderMobile.MaxLength = 20;
            txtSenderMobile.Name = "txtSenderMobile";
            txtSenderMobile.ReadOnly = true;
            txtSenderMobile.Size = new System.Drawing.Size(337, 24);
            txtSenderMobile.TabIndex = 113;
            // 
            // Label50
            // 
            Label50.AutoSize = true;
            Label50.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            Label50.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label50.Location = new System.Drawing.Point(105, 59);
            Label50.Name = "Label50";
            Label50.Size = new System.Drawing.Size(16, 16);
            Label50.TabIndex = 119;
            Label50.Text = "*";
            // 
            // txtSenderName
            // 
            txtSenderName.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtSenderName.BorderStyle = BorderStyle.None;
            txtSenderName.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtSenderName.Location = new System.Drawing.Point(124, 87);
            txtSenderName.MaxLength = 150;
            txtSenderName.Name = "txtSenderName";
            txtSenderName.ReadOnly = true;
            txtSenderName.Size = new System.Drawing.Size(337, 24);
            txtSenderName.TabIndex = 114;
            // 
            // lblSenderPhone1
            // 
            lblSenderPhone1.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            lblSenderPhone1.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lblSenderPhone1.Location = new System.Drawing.Point(33, 61);
            lblSenderPhone1.Name = "lblSenderPhone1";
            lblSenderPhone1.Size = new System.Drawing.Size(75, 21);
            lblSenderPhone1.TabIndex = 117;
            lblSenderPhone1.Text = "เบอร์ติดต่อ (1) :";
            lblSenderPhone1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label37
            // 
            Label37.AutoSize = true;
            Label37.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            Label37.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label37.Location = new System.Drawing.Point(105, 90);
            Label37.Name = "Label37";
            Label37.Size = new System.Drawing.Size(16, 16);
            Label37.TabIndex = 118;
            Label37.Text = "*";
            // 
            // Label27
            // 
            Label27.AutoSize = true;
            Label27.Font = new System.Drawing.Font("BrowalliaUPC", 16F, System.Drawing.FontStyle.Bold);
            Label27.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            Label27.Location = new System.Drawing.Point(8, 433);
            Label27.Name = "Label27";
            Label27.Size = new System.Drawing.Size(89, 29);
            Label27.TabIndex = 342;
            Label27.Text = "ข้อมูล COD";
            // 
            // PanelProduct
            // 
            PanelProduct.Controls.Add(label12);
            PanelProduct.Controls.Add(txtProductCategoryRemark);
            PanelProduct.Controls.Add(txtProductRemark);
            PanelProduct.Controls.Add(bgProductRemark);
            PanelProduct.Controls.Add(bgProductCategoryRemark);
            PanelProduct.Controls.Add(label13);
            PanelProduct.Controls.Add(cbbProductItem);
            PanelProduct.Controls.Add(cbbProductCategory);
            PanelProduct.Controls.Add(lblProductCategoryRemark);
            PanelProduct.Controls.Add(bgProductItem);
            PanelProduct.Controls.Add(lblProductRemark);
            PanelProduct.Controls.Add(starProductItem);
            PanelProduct.Controls.Add(bgProductCategory);
            PanelProduct.Location = new System.Drawing.Point(7, 347);
            PanelProduct.Name = "PanelProduct";
            PanelProduct.Size = new System.Drawing.Size(497, 110);
            PanelProduct.TabIndex = 351;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("BrowalliaUPC", 15F, System.Drawing.FontStyle.Bold);
            label12.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            label12.Location = new System.Drawing.Point(1, 6);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(96, 26);
            label12.TabIndex = 353;
            label12.Text = "ประเภทพัสดุ :";
            // 
            // txtProductCategoryRemark
            // 
            txtProductCategoryRemark.BackColor = System.Drawing.Color.LavenderBlush;
            txtProductCategoryRemark.BorderStyle = BorderStyle.None;
            txtProductCategoryRemark.Font = new System.Drawing.Font("Tahoma", 12F);
            txtProductCategoryRemark.ForeColor = System.Drawing.Color.Red;
            txtProductCategoryRemark.Location = new System.Drawing.Point(313, 9);
            txtProductCategoryRemark.MaxLength = 50;
            txtProductCategoryRemark.Name = "txtProductCategoryRemark";
            txtProductCategoryRemark.Size = new System.Drawing.Size(172, 20);
            txtProductCategoryRemark.TabIndex = 320;
            txtProductCategoryRemark.Visible = false;
            // 
            // txtProductRemark
            // 
            txtProductRemark.BackColor = System.Drawing.Color.LavenderBlush;
            txtProductRemark.BorderStyle = BorderStyle.None;
            txtProductRemark.Font = new System.Drawing.Font("Tahoma", 12F);
            txtProductRemark.ForeColor = System.Drawing.Color.Red;
            txtProductRemark.Location = new System.Drawing.Point(315, 49);
            txtProductRemark.MaxLength = 50;
            txtProductRemark.Name = "txtProductRemark";
            txtProductRemark.Size = new System.Drawing.Size(172, 20);
            txtProductRemark.TabIndex = 298;
            txtProductRemark.Visible = false;
            // 
            // bgProductRemark
            // 
            bgProductRemark.BackColor = System.Drawing.Color.LavenderBlush;
            bgProductRemark.Cursor = Cursors.Hand;
            bgProductRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            bgProductRemark.FlatStyle = FlatStyle.Flat;
            bgProductRemark.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bgProductRemark.ForeColor = System.Drawing.Color.Black;
            bgProductRemark.Location = new System.Drawing.Point(312, 46);
            bgProductRemark.Name = "bgProductRemark";
            bgProductRemark.Size = new System.Drawing.Size(177, 26);
            bgProductRemark.TabIndex = 295;
            bgProductRemark.TextImageRelation = TextImageRelation.ImageBeforeText;
            bgProductRemark.UseVisualStyleBackColor = false;
            bgProductRemark.Visible = false;
            // 
            // bgProductCategoryRemark
            // 
            bgProductCategoryRemark.BackColor = System.Drawing.Color.LavenderBlush;
            bgProductCategoryRemark.Cursor = Cursors.Hand;
            bgProductCategoryRemark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            bgProductCategoryRemark.FlatStyle = FlatStyle.Flat;
            bgProductCategoryRemark.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bgProductCategoryRemark.ForeColor = System.Drawing.Color.Black;
            bgProductCategoryRemark.Location = new System.Drawing.Point(311, 6);
            bgProductCategoryRemark.Name = "bgProductCategoryRemark";
            bgProductCategoryRemark.Size = new System.Drawing.Size(177, 26);
            bgProductCategoryRemark.TabIndex = 324;
            bgProductCategoryRemark.TextImageRelation = TextImageRelation.ImageBeforeText;
            bgProductCategoryRemark.UseVisualStyleBackColor = false;
            bgProductCategoryRemark.Visible = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            label13.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            label13.Location = new System.Drawing.Point(92, 10);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(16, 16);
            label13.TabIndex = 322;
            label13.Text = "*";
            // 
            // cbbProductItem
            // 
            cbbProductItem.Font = new System.Drawing.Font("Tahoma", 10F);
            cbbProductItem.FormattingEnabled = true;
            cbbProductItem.Location = new System.Drawing.Point(111, 47);
            cbbProductItem.Name = "cbbProductItem";
            cbbProductItem.Size = new System.Drawing.Size(196, 24);
            cbbProductItem.TabIndex = 327;
            cbbProductItem.Visible = false;
            cbbProductItem.SelectionChangeCommitted += cbbProductItem_SelectionChangeCommitted;
            cbbProductItem.TextUpdate += cbbProductItem_TextUpdate;
            // 
            // cbbProductCategory
            // 
            cbbProductCategory.Font = new System.Drawing.Font("Tahoma", 10F);
            cbbProductCategory.FormattingEnabled = true;
            cbbProductCategory.Location = new System.Drawing.Point(111, 7);
            cbbProductCategory.Name = "cbbProductCategory";
            cbbProductCategory.Size = new System.Drawing.Size(196, 24);
            cbbProductCategory.TabIndex = 326;
            cbbProductCategory.SelectionChangeCommitted += cbbProductCategory_SelectionChangeCommitted;
            cbbProductCategory.TextUpdate += cbbProductCategory_TextUpdate;
            // 
            // lblProductCategoryRemark
            // 
            lblProductCategoryRemark.AutoSize = true;
            lblProductCategoryRemark.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProductCategoryRemark.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            lblProductCategoryRemark.Location = new System.Drawing.Point(312, 31);
            lblProductCategoryRemark.Name = "lblProductCategoryRemark";
            lblProductCategoryRemark.Size = new System.Drawing.Size(56, 13);
            lblProductCategoryRemark.TabIndex = 323;
            lblProductCategoryRemark.Text = "* กรุณาระบุ";
            lblProductCategoryRemark.Visible = false;
            // 
            // bgProductItem
            // 
            bgProductItem.BackColor = System.Drawing.Color.LavenderBlush;
            bgProductItem.Cursor = Cursors.Hand;
            bgProductItem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            bgProductItem.FlatStyle = FlatStyle.Flat;
            bgProductItem.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bgProductItem.ForeColor = System.Drawing.Color.Black;
            bgProductItem.Location = new System.Drawing.Point(110, 46);
            bgProductItem.Name = "bgProductItem";
            bgProductItem.Size = new System.Drawing.Size(198, 26);
            bgProductItem.TabIndex = 304;
            bgProductItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            bgProductItem.UseVisualStyleBackColor = false;
            bgProductItem.Visible = false;
            // 
            // lblProductRemark
            // 
            lblProductRemark.AutoSize = true;
            lblProductRemark.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProductRemark.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            lblProductRemark.Location = new System.Drawing.Point(312, 71);
            lblProductRemark.Name = "lblProductRemark";
            lblProductRemark.Size = new System.Drawing.Size(56, 13);
            lblProductRemark.TabIndex = 302;
            lblProductRemark.Text = "* กรุณาระบุ";
            lblProductRemark.Visible = false;
            // 
            // starProductItem
            // 
            starProductItem.AutoSize = true;
            starProductItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            starProductItem.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            starProductItem.Location = new System.Drawing.Point(92, 51);
            starProductItem.Name = "starProductItem";
            starProductItem.Size = new System.Drawing.Size(16, 16);
            starProductItem.TabIndex = 319;
            starProductItem.Text = "*";
            starProductItem.Visible = false;
            // 
            // bgProductCategory
            // 
            bgProductCategory.BackColor = System.Drawing.Color.LavenderBlush;
            bgProductCategory.Cursor = Cursors.Hand;
            bgProductCategory.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            bgProductCategory.FlatStyle = FlatStyle.Flat;
            bgProductCategory.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bgProductCategory.ForeColor = System.Drawing.Color.Black;
            bgProductCategory.Location = new System.Drawing.Point(110, 6);
            bgProductCategory.Name = "bgProductCategory";
            bgProductCategory.Size = new System.Drawing.Size(198, 26);
            bgProductCategory.TabIndex = 325;
            bgProductCategory.TextImageRelation = TextImageRelation.ImageBeforeText;
            bgProductCategory.UseVisualStyleBackColor = false;
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(txtRecipientAmphur);
            GroupBox4.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox4.Location = new System.Drawing.Point(243, 209);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(251, 65);
            GroupBox4.TabIndex = 346;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "อำเภอ";
            // 
            // txtRecipientAmphur
            // 
            txtRecipientAmphur.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientAmphur.BorderStyle = BorderStyle.None;
            txtRecipientAmphur.Font = new System.Drawing.Font("Trebuchet MS", 20F);
            txtRecipientAmphur.Location = new System.Drawing.Point(10, 24);
            txtRecipientAmphur.MaxLength = 150;
            txtRecipientAmphur.Name = "txtRecipientAmphur";
            txtRecipientAmphur.ReadOnly = true;
            txtRecipientAmphur.Size = new System.Drawing.Size(235, 31);
            txtRecipientAmphur.TabIndex = 332;
            // 
            // GroupBox6
            // 
            GroupBox6.Controls.Add(lblRecipientPostalCode);
            GroupBox6.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox6.Location = new System.Drawing.Point(243, 277);
            GroupBox6.Name = "GroupBox6";
            GroupBox6.Size = new System.Drawing.Size(130, 65);
            GroupBox6.TabIndex = 347;
            GroupBox6.TabStop = false;
            GroupBox6.Text = "รหัสไปรษณีย์";
            // 
            // lblRecipientPostalCode
            // 
            lblRecipientPostalCode.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            lblRecipientPostalCode.Cursor = Cursors.Hand;
            lblRecipientPostalCode.Font = new System.Drawing.Font("Verdana", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRecipientPostalCode.Location = new System.Drawing.Point(10, 24);
            lblRecipientPostalCode.Name = "lblRecipientPostalCode";
            lblRecipientPostalCode.Size = new System.Drawing.Size(108, 33);
            lblRecipientPostalCode.TabIndex = 304;
            lblRecipientPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblRecipientPostalCode.DoubleClick += lblRecipientPostalCode_DoubleClick;
            // 
            // GroupBox5
            // 
            GroupBox5.Controls.Add(txtRecipientProvince);
            GroupBox5.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            GroupBox5.Location = new System.Drawing.Point(10, 277);
            GroupBox5.Name = "GroupBox5";
            GroupBox5.Size = new System.Drawing.Size(231, 65);
            GroupBox5.TabIndex = 346;
            GroupBox5.TabStop = false;
            GroupBox5.Text = "จังหวัด";
            // 
            // txtRecipientProvince
            // 
            txtRecipientProvince.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtRecipientProvince.BorderStyle = BorderStyle.None;
            txtRecipientProvince.Font = new System.Drawing.Font("Trebuchet MS", 20F);
            txtRecipientProvince.ForeColor = System.Drawing.SystemColors.WindowText;
            txtRecipientProvince.Location = new System.Drawing.Point(10, 24);
            txtRecipientProvince.MaxLength = 150;
            txtRecipientProvince.Name = "txtRecipientProvince";
            txtRecipientProvince.ReadOnly = true;
            txtRecipientProvince.Size = new System.Drawing.Size(215, 31);
            txtRecipientProvince.TabIndex = 335;
            // 
            // btnNewLabel
            // 
            btnNewLabel.BackColor = System.Drawing.Color.OrangeRed;
            btnNewLabel.Enabled = false;
            btnNewLabel.Font = new System.Drawing.Font("BrowalliaUPC", 15F, System.Drawing.FontStyle.Bold);
            btnNewLabel.ForeColor = System.Drawing.Color.White;
            btnNewLabel.Location = new System.Drawing.Point(379, 288);
            btnNewLabel.Name = "btnNewLabel";
            btnNewLabel.Size = new System.Drawing.Size(117, 53);
            btnNewLabel.TabIndex = 1;
            btnNewLabel.Text = "พิมพ์สติ๊กเกอร์";
            btnNewLabel.UseVisualStyleBackColor = false;
            btnNewLabel.Visible = false;
            btnNewLabel.Click += btnNewLabel_Click;
            // 
            // pnlPackage
            // 
            pnlPackage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pnlPackage.AutoScroll = true;
            pnlPackage.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlPackage.Location = new System.Drawing.Point(5, 94);
            pnlPackage.Name = "pnlPackage";
            pnlPackage.Size = new System.Drawing.Size(319, 561);
            pnlPackage.TabIndex = 331;
            // 
            // txtScanConsignment
            // 
            txtScanConsignment.BackColor = System.Drawing.Color.MistyRose;
            txtScanConsignment.BorderStyle = BorderStyle.FixedSingle;
            txtScanConsignment.Font = new System.Drawing.Font("Trebuchet MS", 18F);
            txtScanConsignment.Location = new System.Drawing.Point(414, 6);
            txtScanConsignment.Name = "txtScanConsignment";
            txtScanConsignment.Size = new System.Drawing.Size(376, 35);
            txtScanConsignment.TabIndex = 0;
            txtScanConsignment.TextChanged += txtScanConsignment_TextChanged;
            txtScanConsignment.KeyPress += txtScanConsignment_KeyPress;
            // 
            // PicInfo
            // 
            PicInfo.Anchor = AnchorStyles.None;
            PicInfo.Cursor = Cursors.Hand;
            PicInfo.Image = (System.Drawing.Image)resources.GetObject("PicInfo.Image");
            PicInfo.Location = new System.Drawing.Point(793, 6);
            PicInfo.Name = "PicInfo";
            PicInfo.Size = new System.Drawing.Size(43, 35);
            PicInfo.SizeMode = PictureBoxSizeMode.Zoom;
            PicInfo.TabIndex = 325;
            PicInfo.TabStop = false;
            // 
            // txtD2HNo
            // 
            txtD2HNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            txtD2HNo.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtD2HNo.Location = new System.Drawing.Point(91, 6);
            txtD2HNo.Name = "txtD2HNo";
            txtD2HNo.ReadOnly = true;
            txtD2HNo.Size = new System.Drawing.Size(271, 35);
            txtD2HNo.TabIndex = 162;
            txtD2HNo.TextChanged += txtD2HNo_TextChanged;
            // 
            // btnComplete
            // 
            btnComplete.BackColor = System.Drawing.Color.DarkOrange;
            btnComplete.Enabled = false;
            btnComplete.Font = new System.Drawing.Font("BrowalliaUPC", 21.75F, System.Drawing.FontStyle.Bold);
            btnComplete.ForeColor = System.Drawing.Color.White;
            btnComplete.Location = new System.Drawing.Point(839, 578);
            btnComplete.Name = "btnComplete";
            btnComplete.Size = new System.Drawing.Size(505, 77);
            btnComplete.TabIndex = 161;
            btnComplete.Text = "เสร็จสิ้นการสแกนพัสดุทั้งหมด";
            btnComplete.UseVisualStyleBackColor = false;
            btnComplete.Click += btnComplete_Click;
            // 
            // btnSearchD2H
            // 
            btnSearchD2H.Font = new System.Drawing.Font("BrowalliaUPC", 16F, System.Drawing.FontStyle.Bold);
            btnSearchD2H.Location = new System.Drawing.Point(5, 5);
            btnSearchD2H.Name = "btnSearchD2H";
            btnSearchD2H.Size = new System.Drawing.Size(84, 37);
            btnSearchD2H.TabIndex = 161;
            btnSearchD2H.Text = "ค้นหา";
            btnSearchD2H.UseVisualStyleBackColor = true;
            btnSearchD2H.Click += btnSearchD2H_Click;
            // 
            // tbManage
            // 
            tbManage.Controls.Add(lblD2HNo);
            tbManage.Controls.Add(btnReceived);
            tbManage.Controls.Add(btnCancelPackage);
            tbManage.Controls.Add(btnPrintLP);
            tbManage.Controls.Add(btnCancelD2H);
            tbManage.Controls.Add(dgvManageD2HDetail);
            tbManage.Controls.Add(Label2);
            tbManage.Controls.Add(dgvManageD2HHead);
            tbManage.Controls.Add(Label11);
            tbManage.Controls.Add(GroupBox2);
            tbManage.Location = new System.Drawing.Point(4, 32);
            tbManage.Name = "tbManage";
            tbManage.Size = new System.Drawing.Size(1352, 661);
            tbManage.TabIndex = 2;
            tbManage.Text = "2. จัดการใบนำฝาก";
            tbManage.UseVisualStyleBackColor = true;
            // 
            // lblD2HNo
            // 
            lblD2HNo.AutoSize = true;
            lblD2HNo.BackColor = System.Drawing.Color.White;
            lblD2HNo.Cursor = Cursors.Hand;
            lblD2HNo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblD2HNo.ForeColor = System.Drawing.Color.Black;
            lblD2HNo.Location = new System.Drawing.Point(660, 95);
            lblD2HNo.Name = "lblD2HNo";
            lblD2HNo.Size = new System.Drawing.Size(13, 18);
            lblD2HNo.TabIndex = 69;
            lblD2HNo.Text = "-";
            lblD2HNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.BackColor = System.Drawing.Color.White;
            Label11.Cursor = Cursors.Hand;
            Label11.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label11.ForeColor = System.Drawing.Color.Black;
            Label11.Location = new System.Drawing.Point(6, 91);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(97, 24);
            Label11.TabIndex = 60;
            Label11.Text = "ข้อมูลใบนำฝาก";
            Label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBox2
            // 
            GroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            GroupBox2.Controls.Add(chManageCreateDate);
            GroupBox2.Controls.Add(dtManageCreateDate);
            GroupBox2.Controls.Add(Label3);
            GroupBox2.Controls.Add(txtSearchManageSenderMobile);
            GroupBox2.Controls.Add(Label4);
            GroupBox2.Controls.Add(btnManageSearch);
            GroupBox2.Controls.Add(btnExcel);
            GroupBox2.Controls.Add(Label7);
            GroupBox2.Controls.Add(txtSearchManageSenderName);
            GroupBox2.Controls.Add(txtSearchManageD2HNo);
            GroupBox2.Controls.Add(Label10);
            GroupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            GroupBox2.Location = new System.Drawing.Point(6, 4);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(1109, 83);
            GroupBox2.TabIndex = 2;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "ค้นหา / Search";
            // 
            // TimerD2HConvertToShipmentQueue
            // 
            TimerD2HConvertToShipmentQueue.Interval = 250;
            TimerD2HConvertToShipmentQueue.Tick += TimerD2HConvertToShipmentQueue_Tick;
            // 
            // frmD2H
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1384, 721);
            Controls.Add(tbD2H);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmD2H";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "OMS : D2H Program";
            FormClosing += frmD2H_FormClosing;
            Load += frmD2H_Load;
            tbPayment.ResumeLayout(false);
            tbPayment.PerformLayout();
            ((ISupportInitialize)dgvPaymentVAS).EndInit();
            ((ISupportInitialize)dgvPaymentPackage).EndInit();
            ((ISupportInitialize)dgvPaymentSender).EndInit();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            ((ISupportInitialize)dgvManageD2HDetail).EndInit();
            GroupBox9.ResumeLayout(false);
            GroupBox9.PerformLayout();
            tbHistory.ResumeLayout(false);
            tbHistory.PerformLayout();
            ((ISupportInitialize)dgvHistory).EndInit();
            ((ISupportInitialize)dgvManageD2HHead).EndInit();
            ((ISupportInitialize)dgvSIPComplete).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tbD2H.ResumeLayout(false);
            tbShipmet.ResumeLayout(false);
            tbShipmet.PerformLayout();
            pnlShipmentDetail.ResumeLayout(false);
            pnlShipmentDetail.PerformLayout();
            GroupBox8.ResumeLayout(false);
            GroupBox7.ResumeLayout(false);
            GroupBox7.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            PanelProduct.ResumeLayout(false);
            PanelProduct.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            GroupBox6.ResumeLayout(false);
            GroupBox5.ResumeLayout(false);
            GroupBox5.PerformLayout();
            pnlPackage.ResumeLayout(false);
            pnlPackage.PerformLayout();
            ((ISupportInitialize)PicInfo).EndInit();
            tbManage.ResumeLayout(false);
            tbManage.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ResumeLayout(false);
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
        internal Button btnConfirm;
        internal Label Label6;
        internal Button btnClearD2HNo;
        internal PictureBox PicInfo;
        internal DataGridView dgvSIPComplete;
        internal Panel panel1;
        internal Label Label22;
        internal Label lblWeightValue;
        internal Label lblTotalBoxes;
        internal TabControl tbD2H;
        internal TabPage tbShipmet;
        internal TextBox txtD2HNo;
        internal Button btnComplete;
        internal Button btnSearchD2H;
        internal TabPage tbManage;
        internal Label Label11;
        internal GroupBox GroupBox2;
        internal Timer TimerD2HConvertToShipmentQueue;
        internal DataGridViewTextBoxColumn Column4;
        internal DataGridViewTextBoxColumn DataGridViewTextBoxColumn8;
        internal DataGridViewTextBoxColumn DataGridViewTextBoxColumn6;
        internal DataGridViewTextBoxColumn DataGridViewTextBoxColumn7;
        internal DataGridViewTextBoxColumn Column1;
        internal DataGridViewTextBoxColumn Column2;
        internal DataGridViewTextBoxColumn Column3;
        internal Panel pnlPackage;
        internal Label Label31;
        internal Label Label30;
        internal Button Button12;
        internal Button Button11;
        internal DataGridViewTextBoxColumn Column29;
        internal DataGridViewTextBoxColumn Column11;
        internal DataGridViewTextBoxColumn Column9;
        internal DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column34;
        internal DataGridViewTextBoxColumn Column35;
        internal DataGridViewTextBoxColumn Column10;
        internal DataGridViewTextBoxColumn Column12;
        internal DataGridViewTextBoxColumn Column13;
        internal DataGridViewTextBoxColumn Column28;
        internal DataGridViewTextBoxColumn Column33;
        internal DataGridViewTextBoxColumn Column32;
        internal Label lblD2HNo;
        internal Label label13;
        internal Label label12;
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
        internal TextBox txtConNo;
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
        internal Button btnNewLabel;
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
        internal ComboBox cbbProductItem;
        internal ComboBox cbbProductCategory;
        internal Label lblProductCategoryRemark;
        internal Button bgProductItem;
        internal Label lblProductRemark;
        internal Label starProductItem;
        internal Button bgProductCategory;
        internal GroupBox GroupBox4;
        internal TextBox txtRecipientAmphur;
        internal Label label39;

        #region Initials
        bool connectWeighting = false;

        internal D2HHeadState.State _D2HHeadState = D2HHeadState.State.empty;

        WeightScale WeightLib = new WeightScale();

        internal System.ComponentModel.IContainer components = null;
        #endregion

        #region Events

        #region Form

        internal void frmD2H_Load(object sender, EventArgs e)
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

        internal void InitialMasterProductCategory()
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

        internal void RetrievePackageMaster()
        {
            try
            {
                var lstMasterPackage = Models.Master.oMasterData.RateSurcharge
                                                                .Where(x => (x.isDisplay ?? false) && LicensePlateConst.WhereSizeGroup.Contains(x.sizeGroup));

                if (lstMasterPackage != null && lstMasterPackage.Any())
                {
                    // The standard boxes (the PVS screen's list), one a displayed size with its dimensions.
                    Common.ShopCommon.MasterPackageItem = lstMasterPackage.Select(x => new MasterPackage { PackageId = x.packageType, PackageDesc = x.sizeDesc, RateId = x.sizeId, Breadth = x.breadth, Length = x.length, Height = x.height }).ToList();
                    foreach (var item in lstMasterPackage.OrderBy(x => x.sequence).ToList())
                    {
                        var sizeId = item.sizeId;
                        var size = item.sizeDesc;
                        var sizeWeightMax = item.weightMax.ToString();
                        var sizeDimMax = item.dimMax.ToString();

                        var lblSizeX = (Label)this.Controls.Find("lblSize" + sizeId, true).FirstOrDefault();
                        // The PVS screen takes W x L x H and has no size labels.
                        if (lblSizeX == null) continue;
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

        internal void DisableAll()
        {
            btnSearchD2H.Enabled = false;
            btnConfirm.Enabled = false;
            btnComplete.Enabled = false;
        }

        internal void EnableAll()
        {
            txtScanConsignment.Enabled = true;
            btnSearchD2H.Enabled = true;
            EnableBtnComplete();
        }

        internal void EnableBtnComplete()
        {
            btnComplete.Enabled = D2HDto.CurrentD2HDetail?.Any() ?? false;
            cbbProductCategory.Enabled = true;
        }

        #region MDE
        internal void ShowMDEInfo(Models.CMS.ScanQRCodeDetails currentScan)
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

        internal void ClearCountPackage()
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

        internal void ClearDataPaymentGrid()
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

        internal void ClearDataAllGrid()
        {
            dgvSIPComplete.DataSource = null;
            dgvSIPComplete.Rows.Clear();
            ClearDataManageGrid();
            ClearDataPaymentGrid();
            ClearDataHistoryGrid();
        }

        internal void ResetUIForNextScan()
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
