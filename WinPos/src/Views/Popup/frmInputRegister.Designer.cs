namespace WinPos.Views.Popup
{
    partial class frmInputRegister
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
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblCitizenId = new System.Windows.Forms.Label();
            this.txtCitizenId = new System.Windows.Forms.TextBox();
            this.lblBirthdate = new System.Windows.Forms.Label();
            this.dtpBirthdate = new System.Windows.Forms.DateTimePicker();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblSubdistrict = new System.Windows.Forms.Label();
            this.txtSubdistrict = new System.Windows.Forms.TextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.lblProvince = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.txtGender = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.Location = new System.Drawing.Point(12, 15);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Size = new System.Drawing.Size(120, 20);
            this.lblMobileNo.Text = "เบอร์มือถือ";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(140, 12);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(260, 22);
            this.txtMobileNo.TabIndex = 0;
            this.txtMobileNo.ReadOnly = true;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(12, 45);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(120, 20);
            this.lblFirstName.Text = "ชื่อ";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(140, 42);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(260, 22);
            this.txtFirstName.TabIndex = 1;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(12, 75);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(120, 20);
            this.lblLastName.Text = "นามสกุล";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(140, 72);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(260, 22);
            this.txtLastName.TabIndex = 2;
            // 
            // lblCitizenId
            // 
            this.lblCitizenId.Location = new System.Drawing.Point(12, 105);
            this.lblCitizenId.Name = "lblCitizenId";
            this.lblCitizenId.Size = new System.Drawing.Size(120, 20);
            this.lblCitizenId.Text = "เลขบัตรประชาชน";
            // 
            // txtCitizenId
            // 
            this.txtCitizenId.Location = new System.Drawing.Point(140, 102);
            this.txtCitizenId.Name = "txtCitizenId";
            this.txtCitizenId.Size = new System.Drawing.Size(260, 22);
            this.txtCitizenId.TabIndex = 3;
            // 
            // lblBirthdate
            // 
            this.lblBirthdate.Location = new System.Drawing.Point(12, 135);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.Size = new System.Drawing.Size(120, 20);
            this.lblBirthdate.Text = "วันเกิด";
            // 
            // dtpBirthdate
            // 
            this.dtpBirthdate.Location = new System.Drawing.Point(140, 132);
            this.dtpBirthdate.Name = "dtpBirthdate";
            this.dtpBirthdate.Size = new System.Drawing.Size(260, 22);
            this.dtpBirthdate.TabIndex = 4;
            this.dtpBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 165);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(120, 20);
            this.lblAddress.Text = "ที่อยู่";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 162);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(260, 22);
            this.txtAddress.TabIndex = 5;
            // 
            // lblSubdistrict
            // 
            this.lblSubdistrict.Location = new System.Drawing.Point(12, 195);
            this.lblSubdistrict.Name = "lblSubdistrict";
            this.lblSubdistrict.Size = new System.Drawing.Size(120, 20);
            this.lblSubdistrict.Text = "ตำบล/แขวง";
            // 
            // txtSubdistrict
            // 
            this.txtSubdistrict.Location = new System.Drawing.Point(140, 192);
            this.txtSubdistrict.Name = "txtSubdistrict";
            this.txtSubdistrict.Size = new System.Drawing.Size(260, 22);
            this.txtSubdistrict.TabIndex = 6;
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(12, 225);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(120, 20);
            this.lblDistrict.Text = "อำเภอ/เขต";
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new System.Drawing.Point(140, 222);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(260, 22);
            this.txtDistrict.TabIndex = 7;
            // 
            // lblProvince
            // 
            this.lblProvince.Location = new System.Drawing.Point(12, 255);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(120, 20);
            this.lblProvince.Text = "จังหวัด";
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new System.Drawing.Point(140, 252);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(260, 22);
            this.txtProvince.TabIndex = 8;
            // 
            // lblGender
            // 
            this.lblGender.Location = new System.Drawing.Point(12, 285);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(120, 20);
            this.lblGender.Text = "เพศ";
            // 
            // txtGender
            // 
            this.txtGender.Location = new System.Drawing.Point(140, 282);
            this.txtGender.Name = "txtGender";
            this.txtGender.Size = new System.Drawing.Size(260, 22);
            this.txtGender.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(214, 320);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "บันทึก";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(310, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "ยกเลิก";
            // 
            // frmInputRegister
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 362);
            this.Controls.Add(this.lblMobileNo);
            this.Controls.Add(this.txtMobileNo);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblCitizenId);
            this.Controls.Add(this.txtCitizenId);
            this.Controls.Add(this.lblBirthdate);
            this.Controls.Add(this.dtpBirthdate);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblSubdistrict);
            this.Controls.Add(this.txtSubdistrict);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.txtProvince);
            this.Controls.Add(this.lblGender);
            this.Controls.Add(this.txtGender);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ลงทะเบียนสมาชิก";
            this.Load += new System.EventHandler(this.frmInputRegister_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMobileNo;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblCitizenId;
        private System.Windows.Forms.TextBox txtCitizenId;
        private System.Windows.Forms.Label lblBirthdate;
        private System.Windows.Forms.DateTimePicker dtpBirthdate;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblSubdistrict;
        private System.Windows.Forms.TextBox txtSubdistrict;
        private System.Windows.Forms.Label lblDistrict;
        private System.Windows.Forms.TextBox txtDistrict;
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.TextBox txtGender;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
