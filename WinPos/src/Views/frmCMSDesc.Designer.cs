namespace WinPos.Views
{
    partial class frmCMSDesc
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
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.colOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsignmentNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecipientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNumber,
            this.colConsignmentNo,
            this.colSource,
            this.colSenderName,
            this.colRecipientName,
            this.colCodAmount,
            this.colStatus});
            this.DataGridView1.Location = new System.Drawing.Point(12, 12);
            this.DataGridView1.MultiSelect = false;
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.ReadOnly = true;
            this.DataGridView1.RowHeadersVisible = false;
            this.DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView1.Size = new System.Drawing.Size(760, 300);
            this.DataGridView1.TabIndex = 0;
            this.DataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellDoubleClick);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.DataPropertyName = "order_number";
            this.colOrderNumber.HeaderText = "เลขที่คำสั่งซื้อ";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.ReadOnly = true;
            this.colOrderNumber.Width = 120;
            // 
            // colConsignmentNo
            // 
            this.colConsignmentNo.DataPropertyName = "consignment_no";
            this.colConsignmentNo.HeaderText = "เลขพัสดุ";
            this.colConsignmentNo.Name = "colConsignmentNo";
            this.colConsignmentNo.ReadOnly = true;
            this.colConsignmentNo.Width = 120;
            // 
            // colSource
            // 
            this.colSource.DataPropertyName = "source";
            this.colSource.HeaderText = "ช่องทาง";
            this.colSource.Name = "colSource";
            this.colSource.ReadOnly = true;
            this.colSource.Width = 80;
            // 
            // colSenderName
            // 
            this.colSenderName.DataPropertyName = "sender_name";
            this.colSenderName.HeaderText = "ผู้ส่ง";
            this.colSenderName.Name = "colSenderName";
            this.colSenderName.ReadOnly = true;
            this.colSenderName.Width = 130;
            // 
            // colRecipientName
            // 
            this.colRecipientName.DataPropertyName = "recipient_name";
            this.colRecipientName.HeaderText = "ผู้รับ";
            this.colRecipientName.Name = "colRecipientName";
            this.colRecipientName.ReadOnly = true;
            this.colRecipientName.Width = 130;
            // 
            // colCodAmount
            // 
            this.colCodAmount.DataPropertyName = "cod_amount";
            this.colCodAmount.HeaderText = "COD";
            this.colCodAmount.Name = "colCodAmount";
            this.colCodAmount.ReadOnly = true;
            this.colCodAmount.Width = 70;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "status";
            this.colStatus.HeaderText = "สถานะ";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 80;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(586, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "ตกลง";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(682, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "ยกเลิก";
            // 
            // frmCMSDesc
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 362);
            this.Controls.Add(this.DataGridView1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCMSDesc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เลือกรายการ EasyShip";
            this.Load += new System.EventHandler(this.frmCMSDesc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsignmentNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecipientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
