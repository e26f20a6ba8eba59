namespace WinPos.Views.Popup
{
    partial class frmScanIDCard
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.btnManual = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(396, 40);
            this.lblMessage.Text = "กรุณาเสียบบัตรประชาชนที่เครื่องอ่านบัตร";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(12, 62);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(130, 34);
            this.btnReadCard.TabIndex = 0;
            this.btnReadCard.Text = "อ่านบัตร";
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // btnManual
            // 
            this.btnManual.Location = new System.Drawing.Point(145, 62);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(130, 34);
            this.btnManual.TabIndex = 1;
            this.btnManual.Text = "กรอกข้อมูลเอง";
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(278, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "ยกเลิก";
            // 
            // frmScanIDCard
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 108);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScanIDCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "อ่านบัตรประชาชน";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Button btnCancel;
    }
}
