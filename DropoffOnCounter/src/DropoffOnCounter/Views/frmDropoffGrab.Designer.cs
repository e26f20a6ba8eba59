namespace DropoffOnCounter.Views
{
    partial class frmDropoffGrab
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDropoffGrab));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblMenu = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pcKeyboard = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConsignment = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.dgvDetailConfirm = new System.Windows.Forms.DataGridView();
            this.confirmConsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmSenderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmRecipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDetailWaiting = new System.Windows.Forms.DataGridView();
            this.consignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientFullAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBooking = new System.Windows.Forms.TextBox();
            this.btnSearch = new MetroFramework.Controls.MetroButton();
            this.btnConfirm = new MetroFramework.Controls.MetroButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailWaiting)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.lblMenu);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1223, 76);
            this.panel1.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(55, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // lblMenu
            // 
            this.lblMenu.AutoSize = true;
            this.lblMenu.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu.Font = new System.Drawing.Font("TH SarabunPSK", 24F, System.Drawing.FontStyle.Bold);
            this.lblMenu.Location = new System.Drawing.Point(73, 15);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(274, 43);
            this.lblMenu.TabIndex = 1;
            this.lblMenu.Text = "พิมพ์รายการนำฝาก (GRAB)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1223, 10);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(34, 144);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(41, 36);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 57;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(531, 144);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(41, 36);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 56;
            this.pictureBox5.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(578, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 26);
            this.label2.TabIndex = 55;
            this.label2.Text = "ยืนยันการนำฝาก";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(76, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 26);
            this.label3.TabIndex = 54;
            this.label3.Text = "รายการนำฝากทั้งหมด";
            // 
            // pcKeyboard
            // 
            this.pcKeyboard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pcKeyboard.Image = ((System.Drawing.Image)(resources.GetObject("pcKeyboard.Image")));
            this.pcKeyboard.Location = new System.Drawing.Point(524, 98);
            this.pcKeyboard.Name = "pcKeyboard";
            this.pcKeyboard.Size = new System.Drawing.Size(45, 36);
            this.pcKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcKeyboard.TabIndex = 53;
            this.pcKeyboard.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Calibri", 15.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(5, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(268, 26);
            this.label4.TabIndex = 52;
            this.label4.Text = "2.สแกน/ กรอกหมายเลขพัสดุที่นำฝาก:";
            // 
            // txtConsignment
            // 
            this.txtConsignment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtConsignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtConsignment.Location = new System.Drawing.Point(273, 100);
            this.txtConsignment.Name = "txtConsignment";
            this.txtConsignment.Size = new System.Drawing.Size(245, 31);
            this.txtConsignment.TabIndex = 51;
            this.txtConsignment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsignment_KeyPressAsync);
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(7, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1180, 2);
            this.panel3.TabIndex = 29;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(10, 32);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(65, 36);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 26;
            this.pictureBox4.TabStop = false;
            // 
            // lblWaiting
            // 
            this.lblWaiting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWaiting.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaiting.ForeColor = System.Drawing.Color.DimGray;
            this.lblWaiting.Location = new System.Drawing.Point(19, 526);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(443, 37);
            this.lblWaiting.TabIndex = 62;
            this.lblWaiting.Text = "จำนวนรายการ: 0";
            this.lblWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1223, 595);
            this.panel2.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblWaiting);
            this.panel6.Controls.Add(this.lblConfirm);
            this.panel6.Controls.Add(this.pictureBox6);
            this.panel6.Controls.Add(this.dgvDetailConfirm);
            this.panel6.Controls.Add(this.dgvDetailWaiting);
            this.panel6.Controls.Add(this.pictureBox3);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.pcKeyboard);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.txtConsignment);
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Controls.Add(this.lblBarcode);
            this.panel6.Controls.Add(this.txtBooking);
            this.panel6.Controls.Add(this.btnSearch);
            this.panel6.Controls.Add(this.btnConfirm);
            this.panel6.Location = new System.Drawing.Point(22, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1189, 578);
            this.panel6.TabIndex = 25;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblConfirm.Font = new System.Drawing.Font("Calibri", 21.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirm.ForeColor = System.Drawing.Color.DimGray;
            this.lblConfirm.Location = new System.Drawing.Point(516, 527);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(443, 37);
            this.lblConfirm.TabIndex = 61;
            this.lblConfirm.Text = "จำนวนรายการ: 0";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(469, 323);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(41, 36);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 60;
            this.pictureBox6.TabStop = false;
            // 
            // dgvDetailConfirm
            // 
            this.dgvDetailConfirm.AllowUserToAddRows = false;
            this.dgvDetailConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvDetailConfirm.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailConfirm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetailConfirm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetailConfirm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.confirmConsignmentNo,
            this.confirmSenderName,
            this.confirmRecipientName,
            this.confirmPrice});
            this.dgvDetailConfirm.Location = new System.Drawing.Point(516, 186);
            this.dgvDetailConfirm.Name = "dgvDetailConfirm";
            this.dgvDetailConfirm.RowHeadersWidth = 51;
            this.dgvDetailConfirm.Size = new System.Drawing.Size(443, 331);
            this.dgvDetailConfirm.TabIndex = 59;
            // 
            // confirmConsignmentNo
            // 
            this.confirmConsignmentNo.HeaderText = "รายการ";
            this.confirmConsignmentNo.MinimumWidth = 6;
            this.confirmConsignmentNo.Name = "confirmConsignmentNo";
            this.confirmConsignmentNo.ReadOnly = true;
            this.confirmConsignmentNo.Width = 120;
            // 
            // confirmSenderName
            // 
            this.confirmSenderName.HeaderText = "ชื่อผู้ส่ง";
            this.confirmSenderName.MinimumWidth = 6;
            this.confirmSenderName.Name = "confirmSenderName";
            this.confirmSenderName.ReadOnly = true;
            this.confirmSenderName.Width = 125;
            // 
            // confirmRecipientName
            // 
            this.confirmRecipientName.HeaderText = "ชื่อผู้รับ";
            this.confirmRecipientName.MinimumWidth = 6;
            this.confirmRecipientName.Name = "confirmRecipientName";
            this.confirmRecipientName.ReadOnly = true;
            this.confirmRecipientName.Width = 125;
            // 
            // confirmPrice
            // 
            this.confirmPrice.HeaderText = "ค่าบริการ";
            this.confirmPrice.MinimumWidth = 6;
            this.confirmPrice.Name = "confirmPrice";
            this.confirmPrice.ReadOnly = true;
            this.confirmPrice.Width = 80;
            // 
            // dgvDetailWaiting
            // 
            this.dgvDetailWaiting.AllowUserToAddRows = false;
            this.dgvDetailWaiting.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dgvDetailWaiting.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetailWaiting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetailWaiting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetailWaiting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.consignmentNo,
            this.senderName,
            this.recipientName,
            this.price,
            this.conNo,
            this.recipientFullAddress});
            this.dgvDetailWaiting.Location = new System.Drawing.Point(19, 186);
            this.dgvDetailWaiting.MultiSelect = false;
            this.dgvDetailWaiting.Name = "dgvDetailWaiting";
            this.dgvDetailWaiting.RowHeadersWidth = 51;
            this.dgvDetailWaiting.Size = new System.Drawing.Size(443, 331);
            this.dgvDetailWaiting.TabIndex = 58;
            // 
            // consignmentNo
            // 
            this.consignmentNo.DataPropertyName = "consignment";
            this.consignmentNo.HeaderText = "รายการ";
            this.consignmentNo.MinimumWidth = 6;
            this.consignmentNo.Name = "consignmentNo";
            this.consignmentNo.Width = 120;
            // 
            // senderName
            // 
            this.senderName.DataPropertyName = "sender_name";
            this.senderName.HeaderText = "ชื่อผู้ส่ง";
            this.senderName.MinimumWidth = 6;
            this.senderName.Name = "senderName";
            this.senderName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.senderName.Width = 125;
            // 
            // recipientName
            // 
            this.recipientName.DataPropertyName = "recipient_name";
            this.recipientName.HeaderText = "ชื่อผู้รับ";
            this.recipientName.MinimumWidth = 6;
            this.recipientName.Name = "recipientName";
            this.recipientName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recipientName.Width = 125;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            this.price.HeaderText = "ค่าบริการ";
            this.price.MinimumWidth = 6;
            this.price.Name = "price";
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.price.Width = 80;
            // 
            // conNo
            // 
            this.conNo.HeaderText = "conNo";
            this.conNo.MinimumWidth = 6;
            this.conNo.Name = "conNo";
            this.conNo.Visible = false;
            this.conNo.Width = 125;
            // 
            // recipientFullAddress
            // 
            this.recipientFullAddress.HeaderText = "recipientFullAddress";
            this.recipientFullAddress.MinimumWidth = 6;
            this.recipientFullAddress.Name = "recipientFullAddress";
            this.recipientFullAddress.Visible = false;
            this.recipientFullAddress.Width = 125;
            // 
            // lblBarcode
            // 
            this.lblBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Font = new System.Drawing.Font("Calibri", 15.1F);
            this.lblBarcode.Location = new System.Drawing.Point(3, 1);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(232, 26);
            this.lblBarcode.TabIndex = 2;
            this.lblBarcode.Text = "1.กรุณากรอกหมายเลขการจองที่นี่";
            // 
            // txtBooking
            // 
            this.txtBooking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBooking.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBooking.Location = new System.Drawing.Point(81, 31);
            this.txtBooking.Name = "txtBooking";
            this.txtBooking.Size = new System.Drawing.Size(206, 40);
            this.txtBooking.TabIndex = 3;
            this.txtBooking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBooking_KeyPressAsync);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnSearch.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnSearch.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnSearch.Location = new System.Drawing.Point(293, 21);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(129, 60);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "ค้นหา";
            this.btnSearch.UseCustomBackColor = true;
            this.btnSearch.UseSelectable = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_ClickAsync);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnConfirm.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnConfirm.FontWeight = MetroFramework.MetroButtonWeight.Light;
            this.btnConfirm.Location = new System.Drawing.Point(995, 442);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(169, 75);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "ยืนยันและพิมพ์ใบนำฝาก";
            this.btnConfirm.UseCustomBackColor = true;
            this.btnConfirm.UseSelectable = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_ClickAsync);
            // 
            // frmDropoffGrab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 671);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDropoffGrab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDropoffGrab";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDropoffGrab_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetailWaiting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pcKeyboard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtConsignment;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.DataGridView dgvDetailConfirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmConsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmSenderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmRecipientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn confirmPrice;
        private System.Windows.Forms.DataGridView dgvDetailWaiting;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBooking;
        private MetroFramework.Controls.MetroButton btnSearch;
        private MetroFramework.Controls.MetroButton btnConfirm;
        private System.Windows.Forms.DataGridViewTextBoxColumn consignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn conNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientFullAddress;
    }
}
