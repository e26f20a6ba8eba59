namespace WinPos.Views
{
    partial class frmMDE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblIDCardCap = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.lblPassportCap = new System.Windows.Forms.Label();
            this.txtPassport = new System.Windows.Forms.TextBox();
            this.lblRealSenderCap = new System.Windows.Forms.Label();
            this.txtRealSenderName = new System.Windows.Forms.TextBox();
            this.lblSenderMobileCap = new System.Windows.Forms.Label();
            this.txtSenderMobile1 = new System.Windows.Forms.TextBox();
            this.lblSenderTelCap = new System.Windows.Forms.Label();
            this.txtSenderTelephone = new System.Windows.Forms.TextBox();
            this.lblSenderNameCap = new System.Windows.Forms.Label();
            this.txtSenderName = new System.Windows.Forms.TextBox();
            this.lblSenderEmailCap = new System.Windows.Forms.Label();
            this.txtSenderEmail = new System.Windows.Forms.TextBox();
            this.lblConsignmentCap = new System.Windows.Forms.Label();
            this.txtConsignmentNo = new System.Windows.Forms.TextBox();
            this.lblCodAmountCap = new System.Windows.Forms.Label();
            this.txtCodAmount = new System.Windows.Forms.TextBox();
            this.lblCodAccountCap = new System.Windows.Forms.Label();
            this.txtCodAccount = new System.Windows.Forms.TextBox();
            this.lblRecipientNameCap = new System.Windows.Forms.Label();
            this.txtRecipientName = new System.Windows.Forms.TextBox();
            this.lblRecipientMobileCap = new System.Windows.Forms.Label();
            this.txtRecipientMobile1 = new System.Windows.Forms.TextBox();
            this.lblRecipientTelCap = new System.Windows.Forms.Label();
            this.txtRecipientTelephone = new System.Windows.Forms.TextBox();
            this.lblRecipientAddr1Cap = new System.Windows.Forms.Label();
            this.txtRecipientAddress1 = new System.Windows.Forms.TextBox();
            this.lblRecipientAddr2Cap = new System.Windows.Forms.Label();
            this.txtRecipientAddress2 = new System.Windows.Forms.TextBox();
            this.lblRecipientPostalCap = new System.Windows.Forms.Label();
            this.txtRecipientPostalCode = new System.Windows.Forms.TextBox();
            this.lblRemarkCap = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblProductCategoryCap = new System.Windows.Forms.Label();
            this.cbbProductCategory = new System.Windows.Forms.ComboBox();
            this.lblProductItemCap = new System.Windows.Forms.Label();
            this.cbbProductItem = new System.Windows.Forms.ComboBox();
            this.lblCourierSaleCap = new System.Windows.Forms.Label();
            this.cbbCourierSale = new System.Windows.Forms.ComboBox();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.txtProductRemark = new System.Windows.Forms.TextBox();
            this.txtProductCategoryRemark = new System.Windows.Forms.TextBox();
            this.lblProductCategoryRemarkCap = new System.Windows.Forms.Label();
            this.chkNoneStandardBox = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReceive = new System.Windows.Forms.Button();
            this.chSelAll = new System.Windows.Forms.CheckBox();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblBoxesCap = new System.Windows.Forms.Label();
            this.lblBoxes = new System.Windows.Forms.Label();
            this.lblSenderCap = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.lblRecipientCap = new System.Windows.Forms.Label();
            this.lblRecipient = new System.Windows.Forms.Label();
            this.lblCODAccountCap = new System.Windows.Forms.Label();
            this.lblCODAccount = new System.Windows.Forms.Label();
            this.lblAmountCap = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colConsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecipient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecipientPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalVat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodAccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShipmentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIDCardCap
            // 
            this.lblIDCardCap.AutoSize = true;
            this.lblIDCardCap.Location = new System.Drawing.Point(12, 15);
            this.lblIDCardCap.Name = "lblIDCardCap";
            this.lblIDCardCap.Size = new System.Drawing.Size(120, 13);
            this.lblIDCardCap.TabIndex = 0;
            this.lblIDCardCap.Text = "เลขบัตรประชาชน";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(142, 12);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(250, 20);
            this.txtIDCard.TabIndex = 1;
            // 
            // lblPassportCap
            // 
            this.lblPassportCap.AutoSize = true;
            this.lblPassportCap.Location = new System.Drawing.Point(12, 43);
            this.lblPassportCap.Name = "lblPassportCap";
            this.lblPassportCap.Size = new System.Drawing.Size(120, 13);
            this.lblPassportCap.TabIndex = 2;
            this.lblPassportCap.Text = "Passport";
            // 
            // txtPassport
            // 
            this.txtPassport.Location = new System.Drawing.Point(142, 40);
            this.txtPassport.Name = "txtPassport";
            this.txtPassport.Size = new System.Drawing.Size(250, 20);
            this.txtPassport.TabIndex = 3;
            // 
            // lblRealSenderCap
            // 
            this.lblRealSenderCap.AutoSize = true;
            this.lblRealSenderCap.Location = new System.Drawing.Point(12, 71);
            this.lblRealSenderCap.Name = "lblRealSenderCap";
            this.lblRealSenderCap.Size = new System.Drawing.Size(120, 13);
            this.lblRealSenderCap.TabIndex = 4;
            this.lblRealSenderCap.Text = "ชื่อผู้ส่งจริง";
            // 
            // txtRealSenderName
            // 
            this.txtRealSenderName.Location = new System.Drawing.Point(142, 68);
            this.txtRealSenderName.Name = "txtRealSenderName";
            this.txtRealSenderName.Size = new System.Drawing.Size(250, 20);
            this.txtRealSenderName.TabIndex = 5;
            // 
            // lblSenderMobileCap
            // 
            this.lblSenderMobileCap.AutoSize = true;
            this.lblSenderMobileCap.Location = new System.Drawing.Point(12, 99);
            this.lblSenderMobileCap.Name = "lblSenderMobileCap";
            this.lblSenderMobileCap.Size = new System.Drawing.Size(120, 13);
            this.lblSenderMobileCap.TabIndex = 6;
            this.lblSenderMobileCap.Text = "มือถือผู้ส่ง";
            // 
            // txtSenderMobile1
            // 
            this.txtSenderMobile1.Location = new System.Drawing.Point(142, 96);
            this.txtSenderMobile1.Name = "txtSenderMobile1";
            this.txtSenderMobile1.Size = new System.Drawing.Size(250, 20);
            this.txtSenderMobile1.TabIndex = 7;
            // 
            // lblSenderTelCap
            // 
            this.lblSenderTelCap.AutoSize = true;
            this.lblSenderTelCap.Location = new System.Drawing.Point(12, 127);
            this.lblSenderTelCap.Name = "lblSenderTelCap";
            this.lblSenderTelCap.Size = new System.Drawing.Size(120, 13);
            this.lblSenderTelCap.TabIndex = 8;
            this.lblSenderTelCap.Text = "โทรศัพท์ผู้ส่ง";
            // 
            // txtSenderTelephone
            // 
            this.txtSenderTelephone.Location = new System.Drawing.Point(142, 124);
            this.txtSenderTelephone.Name = "txtSenderTelephone";
            this.txtSenderTelephone.Size = new System.Drawing.Size(250, 20);
            this.txtSenderTelephone.TabIndex = 9;
            // 
            // lblSenderNameCap
            // 
            this.lblSenderNameCap.AutoSize = true;
            this.lblSenderNameCap.Location = new System.Drawing.Point(12, 155);
            this.lblSenderNameCap.Name = "lblSenderNameCap";
            this.lblSenderNameCap.Size = new System.Drawing.Size(120, 13);
            this.lblSenderNameCap.TabIndex = 10;
            this.lblSenderNameCap.Text = "ชื่อผู้ส่ง";
            // 
            // txtSenderName
            // 
            this.txtSenderName.Location = new System.Drawing.Point(142, 152);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Size = new System.Drawing.Size(250, 20);
            this.txtSenderName.TabIndex = 11;
            // 
            // lblSenderEmailCap
            // 
            this.lblSenderEmailCap.AutoSize = true;
            this.lblSenderEmailCap.Location = new System.Drawing.Point(12, 183);
            this.lblSenderEmailCap.Name = "lblSenderEmailCap";
            this.lblSenderEmailCap.Size = new System.Drawing.Size(120, 13);
            this.lblSenderEmailCap.TabIndex = 12;
            this.lblSenderEmailCap.Text = "อีเมลผู้ส่ง";
            // 
            // txtSenderEmail
            // 
            this.txtSenderEmail.Location = new System.Drawing.Point(142, 180);
            this.txtSenderEmail.Name = "txtSenderEmail";
            this.txtSenderEmail.Size = new System.Drawing.Size(250, 20);
            this.txtSenderEmail.TabIndex = 13;
            // 
            // lblConsignmentCap
            // 
            this.lblConsignmentCap.AutoSize = true;
            this.lblConsignmentCap.Location = new System.Drawing.Point(12, 211);
            this.lblConsignmentCap.Name = "lblConsignmentCap";
            this.lblConsignmentCap.Size = new System.Drawing.Size(120, 13);
            this.lblConsignmentCap.TabIndex = 14;
            this.lblConsignmentCap.Text = "Consignment No.";
            // 
            // txtConsignmentNo
            // 
            this.txtConsignmentNo.Location = new System.Drawing.Point(142, 208);
            this.txtConsignmentNo.Name = "txtConsignmentNo";
            this.txtConsignmentNo.Size = new System.Drawing.Size(250, 20);
            this.txtConsignmentNo.TabIndex = 15;
            // 
            // lblCodAmountCap
            // 
            this.lblCodAmountCap.AutoSize = true;
            this.lblCodAmountCap.Location = new System.Drawing.Point(12, 239);
            this.lblCodAmountCap.Name = "lblCodAmountCap";
            this.lblCodAmountCap.Size = new System.Drawing.Size(120, 13);
            this.lblCodAmountCap.TabIndex = 16;
            this.lblCodAmountCap.Text = "ยอด COD";
            // 
            // txtCodAmount
            // 
            this.txtCodAmount.Location = new System.Drawing.Point(142, 236);
            this.txtCodAmount.Name = "txtCodAmount";
            this.txtCodAmount.Size = new System.Drawing.Size(250, 20);
            this.txtCodAmount.TabIndex = 17;
            // 
            // lblCodAccountCap
            // 
            this.lblCodAccountCap.AutoSize = true;
            this.lblCodAccountCap.Location = new System.Drawing.Point(12, 267);
            this.lblCodAccountCap.Name = "lblCodAccountCap";
            this.lblCodAccountCap.Size = new System.Drawing.Size(120, 13);
            this.lblCodAccountCap.TabIndex = 18;
            this.lblCodAccountCap.Text = "บัญชี COD";
            // 
            // txtCodAccount
            // 
            this.txtCodAccount.Location = new System.Drawing.Point(142, 264);
            this.txtCodAccount.Name = "txtCodAccount";
            this.txtCodAccount.Size = new System.Drawing.Size(250, 20);
            this.txtCodAccount.TabIndex = 19;
            // 
            // lblRecipientNameCap
            // 
            this.lblRecipientNameCap.AutoSize = true;
            this.lblRecipientNameCap.Location = new System.Drawing.Point(412, 15);
            this.lblRecipientNameCap.Name = "lblRecipientNameCap";
            this.lblRecipientNameCap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientNameCap.TabIndex = 20;
            this.lblRecipientNameCap.Text = "ชื่อผู้รับ";
            // 
            // txtRecipientName
            // 
            this.txtRecipientName.Location = new System.Drawing.Point(542, 12);
            this.txtRecipientName.Name = "txtRecipientName";
            this.txtRecipientName.Size = new System.Drawing.Size(250, 20);
            this.txtRecipientName.TabIndex = 21;
            // 
            // lblRecipientMobileCap
            // 
            this.lblRecipientMobileCap.AutoSize = true;
            this.lblRecipientMobileCap.Location = new System.Drawing.Point(412, 43);
            this.lblRecipientMobileCap.Name = "lblRecipientMobileCap";
            this.lblRecipientMobileCap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientMobileCap.TabIndex = 22;
            this.lblRecipientMobileCap.Text = "มือถือผู้รับ";
            // 
            // txtRecipientMobile1
            // 
            this.txtRecipientMobile1.Location = new System.Drawing.Point(542, 40);
            this.txtRecipientMobile1.Name = "txtRecipientMobile1";
            this.txtRecipientMobile1.Size = new System.Drawing.Size(250, 20);
            this.txtRecipientMobile1.TabIndex = 23;
            // 
            // lblRecipientTelCap
            // 
            this.lblRecipientTelCap.AutoSize = true;
            this.lblRecipientTelCap.Location = new System.Drawing.Point(412, 71);
            this.lblRecipientTelCap.Name = "lblRecipientTelCap";
            this.lblRecipientTelCap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientTelCap.TabIndex = 24;
            this.lblRecipientTelCap.Text = "โทรศัพท์ผู้รับ";
            // 
            // txtRecipientTelephone
            // 
            this.txtRecipientTelephone.Location = new System.Drawing.Point(542, 68);
            this.txtRecipientTelephone.Name = "txtRecipientTelephone";
            this.txtRecipientTelephone.Size = new System.Drawing.Size(250, 20);
            this.txtRecipientTelephone.TabIndex = 25;
            // 
            // lblRecipientAddr1Cap
            // 
            this.lblRecipientAddr1Cap.AutoSize = true;
            this.lblRecipientAddr1Cap.Location = new System.Drawing.Point(412, 99);
            this.lblRecipientAddr1Cap.Name = "lblRecipientAddr1Cap";
            this.lblRecipientAddr1Cap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientAddr1Cap.TabIndex = 26;
            this.lblRecipientAddr1Cap.Text = "ที่อยู่ผู้รับ";
            // 
            // txtRecipientAddress1
            // 
            this.txtRecipientAddress1.Location = new System.Drawing.Point(542, 96);
            this.txtRecipientAddress1.Name = "txtRecipientAddress1";
            this.txtRecipientAddress1.Size = new System.Drawing.Size(250, 20);
            this.txtRecipientAddress1.TabIndex = 27;
            // 
            // lblRecipientAddr2Cap
            // 
            this.lblRecipientAddr2Cap.AutoSize = true;
            this.lblRecipientAddr2Cap.Location = new System.Drawing.Point(412, 127);
            this.lblRecipientAddr2Cap.Name = "lblRecipientAddr2Cap";
            this.lblRecipientAddr2Cap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientAddr2Cap.TabIndex = 28;
            this.lblRecipientAddr2Cap.Text = "ที่อยู่ (ต่อ)";
            // 
            // txtRecipientAddress2
            // 
            this.txtRecipientAddress2.Location = new System.Drawing.Point(542, 124);
            this.txtRecipientAddress2.Name = "txtRecipientAddress2";
            this.txtRecipientAddress2.Size = new System.Drawing.Size(250, 20);
            this.txtRecipientAddress2.TabIndex = 29;
            // 
            // lblRecipientPostalCap
            // 
            this.lblRecipientPostalCap.AutoSize = true;
            this.lblRecipientPostalCap.Location = new System.Drawing.Point(412, 155);
            this.lblRecipientPostalCap.Name = "lblRecipientPostalCap";
            this.lblRecipientPostalCap.Size = new System.Drawing.Size(120, 13);
            this.lblRecipientPostalCap.TabIndex = 30;
            this.lblRecipientPostalCap.Text = "ตำบล, อำเภอ, จังหวัด";
            // 
            // txtRecipientPostalCode
            // 
            this.txtRecipientPostalCode.Location = new System.Drawing.Point(542, 152);
            this.txtRecipientPostalCode.Name = "txtRecipientPostalCode";
            this.txtRecipientPostalCode.Size = new System.Drawing.Size(180, 20);
            this.txtRecipientPostalCode.TabIndex = 31;
            this.txtRecipientPostalCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRecipientPostalCode_KeyDown);
            this.txtRecipientPostalCode.Leave += new System.EventHandler(this.txtRecipientPostalCode_Leave);
            // 
            // lblRemarkCap
            // 
            this.lblRemarkCap.AutoSize = true;
            this.lblRemarkCap.Location = new System.Drawing.Point(412, 183);
            this.lblRemarkCap.Name = "lblRemarkCap";
            this.lblRemarkCap.Size = new System.Drawing.Size(120, 13);
            this.lblRemarkCap.TabIndex = 32;
            this.lblRemarkCap.Text = "หมายเหตุ";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(542, 180);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(250, 20);
            this.txtRemark.TabIndex = 33;
            // 
            // lblProductCategoryCap
            // 
            this.lblProductCategoryCap.AutoSize = true;
            this.lblProductCategoryCap.Location = new System.Drawing.Point(412, 211);
            this.lblProductCategoryCap.Name = "lblProductCategoryCap";
            this.lblProductCategoryCap.Size = new System.Drawing.Size(120, 13);
            this.lblProductCategoryCap.TabIndex = 34;
            this.lblProductCategoryCap.Text = "ประเภทสินค้า";
            // 
            // cbbProductCategory
            // 
            this.cbbProductCategory.Location = new System.Drawing.Point(542, 208);
            this.cbbProductCategory.Name = "cbbProductCategory";
            this.cbbProductCategory.Size = new System.Drawing.Size(250, 20);
            this.cbbProductCategory.TabIndex = 35;
            // 
            // lblProductItemCap
            // 
            this.lblProductItemCap.AutoSize = true;
            this.lblProductItemCap.Location = new System.Drawing.Point(412, 239);
            this.lblProductItemCap.Name = "lblProductItemCap";
            this.lblProductItemCap.Size = new System.Drawing.Size(120, 13);
            this.lblProductItemCap.TabIndex = 36;
            this.lblProductItemCap.Text = "รายการสินค้า";
            // 
            // cbbProductItem
            // 
            this.cbbProductItem.Location = new System.Drawing.Point(542, 236);
            this.cbbProductItem.Name = "cbbProductItem";
            this.cbbProductItem.Size = new System.Drawing.Size(250, 20);
            this.cbbProductItem.TabIndex = 37;
            // 
            // lblCourierSaleCap
            // 
            this.lblCourierSaleCap.AutoSize = true;
            this.lblCourierSaleCap.Location = new System.Drawing.Point(412, 267);
            this.lblCourierSaleCap.Name = "lblCourierSaleCap";
            this.lblCourierSaleCap.Size = new System.Drawing.Size(120, 13);
            this.lblCourierSaleCap.TabIndex = 38;
            this.lblCourierSaleCap.Text = "Courier Sale";
            // 
            // cbbCourierSale
            // 
            this.cbbCourierSale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCourierSale.Location = new System.Drawing.Point(542, 264);
            this.cbbCourierSale.Name = "cbbCourierSale";
            this.cbbCourierSale.Size = new System.Drawing.Size(250, 20);
            this.cbbCourierSale.TabIndex = 39;
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.AutoSize = true;
            this.lblPostalCode.Location = new System.Drawing.Point(722, 211);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(60, 13);
            this.lblPostalCode.TabIndex = 40;
            this.lblPostalCode.Text = "";
            // 
            // txtProductRemark
            // 
            this.txtProductRemark.Visible = false;
            this.txtProductRemark.Location = new System.Drawing.Point(542, 292);
            this.txtProductRemark.Name = "txtProductRemark";
            this.txtProductRemark.Size = new System.Drawing.Size(250, 20);
            this.txtProductRemark.TabIndex = 41;
            // 
            // txtProductCategoryRemark
            // 
            this.txtProductCategoryRemark.Location = new System.Drawing.Point(142, 292);
            this.txtProductCategoryRemark.Name = "txtProductCategoryRemark";
            this.txtProductCategoryRemark.Size = new System.Drawing.Size(250, 20);
            this.txtProductCategoryRemark.TabIndex = 42;
            // 
            // lblProductCategoryRemarkCap
            // 
            this.lblProductCategoryRemarkCap.AutoSize = true;
            this.lblProductCategoryRemarkCap.Location = new System.Drawing.Point(12, 295);
            this.lblProductCategoryRemarkCap.Name = "lblProductCategoryRemarkCap";
            this.lblProductCategoryRemarkCap.Size = new System.Drawing.Size(120, 13);
            this.lblProductCategoryRemarkCap.TabIndex = 43;
            this.lblProductCategoryRemarkCap.Text = "ระบุประเภทสินค้า";
            // 
            // chkNoneStandardBox
            // 
            this.chkNoneStandardBox.AutoSize = true;
            this.chkNoneStandardBox.Location = new System.Drawing.Point(142, 320);
            this.chkNoneStandardBox.Name = "chkNoneStandardBox";
            this.chkNoneStandardBox.Size = new System.Drawing.Size(200, 17);
            this.chkNoneStandardBox.TabIndex = 44;
            this.chkNoneStandardBox.Text = "กล่องไม่มาตรฐาน";
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(542, 318);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "บันทึก";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.UseVisualStyleBackColor = true;
            this.btnReceive.Location = new System.Drawing.Point(672, 318);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(120, 30);
            this.btnReceive.TabIndex = 46;
            this.btnReceive.Text = "รับเงิน";
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // chSelAll
            // 
            this.chSelAll.AutoSize = true;
            this.chSelAll.Location = new System.Drawing.Point(12, 360);
            this.chSelAll.Name = "chSelAll";
            this.chSelAll.Size = new System.Drawing.Size(100, 17);
            this.chSelAll.TabIndex = 47;
            this.chSelAll.Text = "เลือกทั้งหมด";
            this.chSelAll.CheckedChanged += new System.EventHandler(this.chSelAll_CheckedChanged);
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            this.DataGridView1.AutoGenerateColumns = false;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colConsignmentNo,
            this.colSender,
            this.colRecipient,
            this.colRecipientPhone,
            this.colServiceCode,
            this.QTY,
            this.Amount,
            this.colTotalDiscount,
            this.colTotalVat,
            this.colCodAmount,
            this.colCodAccountId,
            this.colShipmentType});
            this.DataGridView1.RowHeadersVisible = false;
            this.DataGridView1.Location = new System.Drawing.Point(12, 383);
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.Size = new System.Drawing.Size(780, 220);
            this.DataGridView1.TabIndex = 48;
            this.DataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
            this.DataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
            // 
            // lblBoxesCap
            // 
            this.lblBoxesCap.AutoSize = true;
            this.lblBoxesCap.Location = new System.Drawing.Point(12, 613);
            this.lblBoxesCap.Name = "lblBoxesCap";
            this.lblBoxesCap.Size = new System.Drawing.Size(70, 13);
            this.lblBoxesCap.TabIndex = 49;
            this.lblBoxesCap.Text = "จำนวนกล่อง";
            // 
            // lblBoxes
            // 
            this.lblBoxes.AutoSize = true;
            this.lblBoxes.Location = new System.Drawing.Point(87, 613);
            this.lblBoxes.Name = "lblBoxes";
            this.lblBoxes.Size = new System.Drawing.Size(60, 13);
            this.lblBoxes.TabIndex = 50;
            this.lblBoxes.Text = "0";
            // 
            // lblSenderCap
            // 
            this.lblSenderCap.AutoSize = true;
            this.lblSenderCap.Location = new System.Drawing.Point(168, 613);
            this.lblSenderCap.Name = "lblSenderCap";
            this.lblSenderCap.Size = new System.Drawing.Size(70, 13);
            this.lblSenderCap.TabIndex = 51;
            this.lblSenderCap.Text = "ผู้ส่ง";
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(243, 613);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(60, 13);
            this.lblSender.TabIndex = 52;
            this.lblSender.Text = "0";
            // 
            // lblRecipientCap
            // 
            this.lblRecipientCap.AutoSize = true;
            this.lblRecipientCap.Location = new System.Drawing.Point(324, 613);
            this.lblRecipientCap.Name = "lblRecipientCap";
            this.lblRecipientCap.Size = new System.Drawing.Size(70, 13);
            this.lblRecipientCap.TabIndex = 53;
            this.lblRecipientCap.Text = "ผู้รับ";
            // 
            // lblRecipient
            // 
            this.lblRecipient.AutoSize = true;
            this.lblRecipient.Location = new System.Drawing.Point(399, 613);
            this.lblRecipient.Name = "lblRecipient";
            this.lblRecipient.Size = new System.Drawing.Size(60, 13);
            this.lblRecipient.TabIndex = 54;
            this.lblRecipient.Text = "0";
            // 
            // lblCODAccountCap
            // 
            this.lblCODAccountCap.AutoSize = true;
            this.lblCODAccountCap.Location = new System.Drawing.Point(480, 613);
            this.lblCODAccountCap.Name = "lblCODAccountCap";
            this.lblCODAccountCap.Size = new System.Drawing.Size(70, 13);
            this.lblCODAccountCap.TabIndex = 55;
            this.lblCODAccountCap.Text = "บัญชี COD";
            // 
            // lblCODAccount
            // 
            this.lblCODAccount.AutoSize = true;
            this.lblCODAccount.Location = new System.Drawing.Point(555, 613);
            this.lblCODAccount.Name = "lblCODAccount";
            this.lblCODAccount.Size = new System.Drawing.Size(60, 13);
            this.lblCODAccount.TabIndex = 56;
            this.lblCODAccount.Text = "0";
            // 
            // lblAmountCap
            // 
            this.lblAmountCap.AutoSize = true;
            this.lblAmountCap.Location = new System.Drawing.Point(636, 613);
            this.lblAmountCap.Name = "lblAmountCap";
            this.lblAmountCap.Size = new System.Drawing.Size(70, 13);
            this.lblAmountCap.TabIndex = 57;
            this.lblAmountCap.Text = "ยอดเงิน";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(711, 613);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(60, 13);
            this.lblAmount.TabIndex = 58;
            this.lblAmount.Text = "0";
            // 
            // colCheck
            // 
            this.colCheck.DataPropertyName = "check";
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 30;
            // 
            // colConsignmentNo
            // 
            this.colConsignmentNo.DataPropertyName = "consignmentNo";
            this.colConsignmentNo.HeaderText = "Consignment No.";
            this.colConsignmentNo.Name = "colConsignmentNo";
            this.colConsignmentNo.ReadOnly = true;
            this.colConsignmentNo.Width = 110;
            // 
            // colSender
            // 
            this.colSender.DataPropertyName = "sender";
            this.colSender.HeaderText = "ผู้ส่ง";
            this.colSender.Name = "colSender";
            this.colSender.ReadOnly = true;
            this.colSender.Width = 100;
            // 
            // colRecipient
            // 
            this.colRecipient.DataPropertyName = "recipient";
            this.colRecipient.HeaderText = "ผู้รับ";
            this.colRecipient.Name = "colRecipient";
            this.colRecipient.ReadOnly = true;
            this.colRecipient.Width = 100;
            // 
            // colRecipientPhone
            // 
            this.colRecipientPhone.DataPropertyName = "recipeintPhone";
            this.colRecipientPhone.HeaderText = "เบอร์ผู้รับ";
            this.colRecipientPhone.Name = "colRecipientPhone";
            this.colRecipientPhone.ReadOnly = true;
            this.colRecipientPhone.Width = 80;
            // 
            // colServiceCode
            // 
            this.colServiceCode.DataPropertyName = "ServiceCode";
            this.colServiceCode.HeaderText = "Service";
            this.colServiceCode.Name = "colServiceCode";
            this.colServiceCode.ReadOnly = true;
            this.colServiceCode.Width = 50;
            // 
            // QTY
            // 
            this.QTY.DataPropertyName = "QTY";
            this.QTY.HeaderText = "QTY";
            this.QTY.Name = "QTY";
            this.QTY.ReadOnly = true;
            this.QTY.Width = 40;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "amount";
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 60;
            // 
            // colTotalDiscount
            // 
            this.colTotalDiscount.DataPropertyName = "totalDiscount";
            this.colTotalDiscount.HeaderText = "ส่วนลด";
            this.colTotalDiscount.Name = "colTotalDiscount";
            this.colTotalDiscount.ReadOnly = true;
            this.colTotalDiscount.Width = 50;
            // 
            // colTotalVat
            // 
            this.colTotalVat.DataPropertyName = "totalVat";
            this.colTotalVat.HeaderText = "VAT";
            this.colTotalVat.Name = "colTotalVat";
            this.colTotalVat.ReadOnly = true;
            this.colTotalVat.Width = 50;
            // 
            // colCodAmount
            // 
            this.colCodAmount.DataPropertyName = "codAmount";
            this.colCodAmount.HeaderText = "COD";
            this.colCodAmount.Name = "colCodAmount";
            this.colCodAmount.ReadOnly = true;
            this.colCodAmount.Width = 50;
            // 
            // colCodAccountId
            // 
            this.colCodAccountId.DataPropertyName = "codAccountId";
            this.colCodAccountId.HeaderText = "บัญชี COD";
            this.colCodAccountId.Name = "colCodAccountId";
            this.colCodAccountId.ReadOnly = true;
            this.colCodAccountId.Width = 70;
            // 
            // colShipmentType
            // 
            this.colShipmentType.DataPropertyName = "shipmentType";
            this.colShipmentType.HeaderText = "ประเภท";
            this.colShipmentType.Name = "colShipmentType";
            this.colShipmentType.ReadOnly = true;
            this.colShipmentType.Width = 50;
            // 
            // frmMDE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 640);
            this.Controls.Add(this.lblIDCardCap);
            this.Controls.Add(this.txtIDCard);
            this.Controls.Add(this.lblPassportCap);
            this.Controls.Add(this.txtPassport);
            this.Controls.Add(this.lblRealSenderCap);
            this.Controls.Add(this.txtRealSenderName);
            this.Controls.Add(this.lblSenderMobileCap);
            this.Controls.Add(this.txtSenderMobile1);
            this.Controls.Add(this.lblSenderTelCap);
            this.Controls.Add(this.txtSenderTelephone);
            this.Controls.Add(this.lblSenderNameCap);
            this.Controls.Add(this.txtSenderName);
            this.Controls.Add(this.lblSenderEmailCap);
            this.Controls.Add(this.txtSenderEmail);
            this.Controls.Add(this.lblConsignmentCap);
            this.Controls.Add(this.txtConsignmentNo);
            this.Controls.Add(this.lblCodAmountCap);
            this.Controls.Add(this.txtCodAmount);
            this.Controls.Add(this.lblCodAccountCap);
            this.Controls.Add(this.txtCodAccount);
            this.Controls.Add(this.lblRecipientNameCap);
            this.Controls.Add(this.txtRecipientName);
            this.Controls.Add(this.lblRecipientMobileCap);
            this.Controls.Add(this.txtRecipientMobile1);
            this.Controls.Add(this.lblRecipientTelCap);
            this.Controls.Add(this.txtRecipientTelephone);
            this.Controls.Add(this.lblRecipientAddr1Cap);
            this.Controls.Add(this.txtRecipientAddress1);
            this.Controls.Add(this.lblRecipientAddr2Cap);
            this.Controls.Add(this.txtRecipientAddress2);
            this.Controls.Add(this.lblRecipientPostalCap);
            this.Controls.Add(this.txtRecipientPostalCode);
            this.Controls.Add(this.lblRemarkCap);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblProductCategoryCap);
            this.Controls.Add(this.cbbProductCategory);
            this.Controls.Add(this.lblProductItemCap);
            this.Controls.Add(this.cbbProductItem);
            this.Controls.Add(this.lblCourierSaleCap);
            this.Controls.Add(this.cbbCourierSale);
            this.Controls.Add(this.lblPostalCode);
            this.Controls.Add(this.txtProductRemark);
            this.Controls.Add(this.txtProductCategoryRemark);
            this.Controls.Add(this.lblProductCategoryRemarkCap);
            this.Controls.Add(this.chkNoneStandardBox);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.chSelAll);
            this.Controls.Add(this.DataGridView1);
            this.Controls.Add(this.lblBoxesCap);
            this.Controls.Add(this.lblBoxes);
            this.Controls.Add(this.lblSenderCap);
            this.Controls.Add(this.lblSender);
            this.Controls.Add(this.lblRecipientCap);
            this.Controls.Add(this.lblRecipient);
            this.Controls.Add(this.lblCODAccountCap);
            this.Controls.Add(this.lblCODAccount);
            this.Controls.Add(this.lblAmountCap);
            this.Controls.Add(this.lblAmount);
            this.Name = "frmMDE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MDE";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIDCardCap;
        internal System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label lblPassportCap;
        internal System.Windows.Forms.TextBox txtPassport;
        private System.Windows.Forms.Label lblRealSenderCap;
        internal System.Windows.Forms.TextBox txtRealSenderName;
        private System.Windows.Forms.Label lblSenderMobileCap;
        internal System.Windows.Forms.TextBox txtSenderMobile1;
        private System.Windows.Forms.Label lblSenderTelCap;
        internal System.Windows.Forms.TextBox txtSenderTelephone;
        private System.Windows.Forms.Label lblSenderNameCap;
        internal System.Windows.Forms.TextBox txtSenderName;
        private System.Windows.Forms.Label lblSenderEmailCap;
        internal System.Windows.Forms.TextBox txtSenderEmail;
        private System.Windows.Forms.Label lblConsignmentCap;
        internal System.Windows.Forms.TextBox txtConsignmentNo;
        private System.Windows.Forms.Label lblCodAmountCap;
        internal System.Windows.Forms.TextBox txtCodAmount;
        private System.Windows.Forms.Label lblCodAccountCap;
        internal System.Windows.Forms.TextBox txtCodAccount;
        private System.Windows.Forms.Label lblRecipientNameCap;
        internal System.Windows.Forms.TextBox txtRecipientName;
        private System.Windows.Forms.Label lblRecipientMobileCap;
        internal System.Windows.Forms.TextBox txtRecipientMobile1;
        private System.Windows.Forms.Label lblRecipientTelCap;
        internal System.Windows.Forms.TextBox txtRecipientTelephone;
        private System.Windows.Forms.Label lblRecipientAddr1Cap;
        internal System.Windows.Forms.TextBox txtRecipientAddress1;
        private System.Windows.Forms.Label lblRecipientAddr2Cap;
        internal System.Windows.Forms.TextBox txtRecipientAddress2;
        private System.Windows.Forms.Label lblRecipientPostalCap;
        internal System.Windows.Forms.TextBox txtRecipientPostalCode;
        private System.Windows.Forms.Label lblRemarkCap;
        internal System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblProductCategoryCap;
        internal System.Windows.Forms.ComboBox cbbProductCategory;
        private System.Windows.Forms.Label lblProductItemCap;
        internal System.Windows.Forms.ComboBox cbbProductItem;
        private System.Windows.Forms.Label lblCourierSaleCap;
        internal System.Windows.Forms.ComboBox cbbCourierSale;
        internal System.Windows.Forms.Label lblPostalCode;
        internal System.Windows.Forms.TextBox txtProductRemark;
        internal System.Windows.Forms.TextBox txtProductCategoryRemark;
        private System.Windows.Forms.Label lblProductCategoryRemarkCap;
        internal System.Windows.Forms.CheckBox chkNoneStandardBox;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnReceive;
        internal System.Windows.Forms.CheckBox chSelAll;
        internal System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.Label lblBoxesCap;
        internal System.Windows.Forms.Label lblBoxes;
        private System.Windows.Forms.Label lblSenderCap;
        internal System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.Label lblRecipientCap;
        internal System.Windows.Forms.Label lblRecipient;
        private System.Windows.Forms.Label lblCODAccountCap;
        internal System.Windows.Forms.Label lblCODAccount;
        private System.Windows.Forms.Label lblAmountCap;
        internal System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecipient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecipientPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalVat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodAccountId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShipmentType;
    }
}
