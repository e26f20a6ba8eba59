namespace WinPos
{
    partial class frmEODExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEODExport));
            this.label25 = new System.Windows.Forms.Label();
            this.dgvShipmentForBatch = new System.Windows.Forms.DataGridView();
            this.row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipmentDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientAddress1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientPostalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExportMDE = new System.Windows.Forms.Button();
            this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipmentForBatch)).BeginInit();
            this.SuspendLayout();
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Trebuchet MS", 16F);
            this.label25.Location = new System.Drawing.Point(2, 13);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 27);
            this.label25.TabIndex = 74;
            this.label25.Text = "วันที่ : ";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvShipmentForBatch
            // 
            this.dgvShipmentForBatch.AllowUserToAddRows = false;
            this.dgvShipmentForBatch.AllowUserToDeleteRows = false;
            this.dgvShipmentForBatch.AllowUserToResizeRows = false;
            this.dgvShipmentForBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvShipmentForBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShipmentForBatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.row,
            this.consignmentNo,
            this.shipmentDate,
            this.recipientName,
            this.recipientAddress1,
            this.recipientPostalCode,
            this.senderName,
            this.qty,
            this.weight,
            this.serviceCode,
            this.amount,
            this.totalDiscount});
            this.dgvShipmentForBatch.Location = new System.Drawing.Point(7, 47);
            this.dgvShipmentForBatch.Name = "dgvShipmentForBatch";
            this.dgvShipmentForBatch.RowHeadersWidth = 51;
            this.dgvShipmentForBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShipmentForBatch.Size = new System.Drawing.Size(1124, 602);
            this.dgvShipmentForBatch.TabIndex = 73;
            // 
            // row
            // 
            this.row.DataPropertyName = "row";
            this.row.HeaderText = "Row";
            this.row.MinimumWidth = 6;
            this.row.Name = "row";
            this.row.ReadOnly = true;
            this.row.Width = 35;
            // 
            // consignmentNo
            // 
            this.consignmentNo.DataPropertyName = "consignmentNo";
            this.consignmentNo.HeaderText = "Cons No";
            this.consignmentNo.MinimumWidth = 6;
            this.consignmentNo.Name = "consignmentNo";
            this.consignmentNo.ReadOnly = true;
            this.consignmentNo.Width = 125;
            // 
            // shipmentDate
            // 
            this.shipmentDate.DataPropertyName = "shipmentDate";
            this.shipmentDate.HeaderText = "Date";
            this.shipmentDate.MinimumWidth = 6;
            this.shipmentDate.Name = "shipmentDate";
            this.shipmentDate.ReadOnly = true;
            this.shipmentDate.Width = 70;
            // 
            // recipientName
            // 
            this.recipientName.DataPropertyName = "recipientName";
            this.recipientName.HeaderText = "Recipient Name";
            this.recipientName.MinimumWidth = 6;
            this.recipientName.Name = "recipientName";
            this.recipientName.ReadOnly = true;
            this.recipientName.Width = 160;
            // 
            // recipientAddress1
            // 
            this.recipientAddress1.DataPropertyName = "recipientAddress1";
            this.recipientAddress1.HeaderText = "Address";
            this.recipientAddress1.MinimumWidth = 6;
            this.recipientAddress1.Name = "recipientAddress1";
            this.recipientAddress1.ReadOnly = true;
            this.recipientAddress1.Width = 200;
            // 
            // recipientPostalCode
            // 
            this.recipientPostalCode.DataPropertyName = "recipientPostalCode";
            this.recipientPostalCode.HeaderText = "Postal Code";
            this.recipientPostalCode.MinimumWidth = 6;
            this.recipientPostalCode.Name = "recipientPostalCode";
            this.recipientPostalCode.ReadOnly = true;
            this.recipientPostalCode.Width = 90;
            // 
            // senderName
            // 
            this.senderName.DataPropertyName = "senderName";
            this.senderName.HeaderText = "Sender Name";
            this.senderName.MinimumWidth = 6;
            this.senderName.Name = "senderName";
            this.senderName.ReadOnly = true;
            this.senderName.Width = 130;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            this.qty.HeaderText = "QTY";
            this.qty.MinimumWidth = 6;
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            this.qty.Width = 40;
            // 
            // weight
            // 
            this.weight.DataPropertyName = "weight";
            this.weight.HeaderText = "Weight";
            this.weight.MinimumWidth = 6;
            this.weight.Name = "weight";
            this.weight.ReadOnly = true;
            this.weight.Width = 50;
            // 
            // serviceCode
            // 
            this.serviceCode.DataPropertyName = "serviceCode";
            this.serviceCode.HeaderText = "Service";
            this.serviceCode.MinimumWidth = 6;
            this.serviceCode.Name = "serviceCode";
            this.serviceCode.ReadOnly = true;
            this.serviceCode.Width = 50;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "amount";
            this.amount.HeaderText = "Amount";
            this.amount.MinimumWidth = 6;
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 60;
            // 
            // totalDiscount
            // 
            this.totalDiscount.DataPropertyName = "totalDiscount";
            this.totalDiscount.HeaderText = "Discount";
            this.totalDiscount.MinimumWidth = 6;
            this.totalDiscount.Name = "totalDiscount";
            this.totalDiscount.ReadOnly = true;
            this.totalDiscount.Width = 60;
            // 
            // btnExportMDE
            // 
            this.btnExportMDE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportMDE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnExportMDE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportMDE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnExportMDE.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnExportMDE.Location = new System.Drawing.Point(301, 11);
            this.btnExportMDE.Name = "btnExportMDE";
            this.btnExportMDE.Size = new System.Drawing.Size(97, 31);
            this.btnExportMDE.TabIndex = 72;
            this.btnExportMDE.Text = "Export";
            this.btnExportMDE.UseVisualStyleBackColor = true;
            this.btnExportMDE.Click += new System.EventHandler(this.btnExportMDE_Click);
            // 
            // DateTimePicker1
            // 
            this.DateTimePicker1.CustomFormat = "d MMM yy";
            this.DateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePicker1.Location = new System.Drawing.Point(53, 12);
            this.DateTimePicker1.Name = "DateTimePicker1";
            this.DateTimePicker1.Size = new System.Drawing.Size(139, 29);
            this.DateTimePicker1.TabIndex = 71;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnSearch.Location = new System.Drawing.Point(198, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(97, 31);
            this.btnSearch.TabIndex = 75;
            this.btnSearch.Text = "ค้นหา";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // frmEODExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 661);
            this.Controls.Add(this.DateTimePicker1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.dgvShipmentForBatch);
            this.Controls.Add(this.btnExportMDE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEODExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ส่งออกข้อมูล / EXPORT DATA";
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipmentForBatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.DataGridView dgvShipmentForBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn row;
        private System.Windows.Forms.DataGridViewTextBoxColumn consignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipmentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientAddress1;
        private System.Windows.Forms.DataGridViewTextBoxColumn recipientPostalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalDiscount;
        internal System.Windows.Forms.Button btnExportMDE;
        internal System.Windows.Forms.DateTimePicker DateTimePicker1;
        internal System.Windows.Forms.Button btnSearch;
    }
}
