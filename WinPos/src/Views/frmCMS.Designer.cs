namespace WinPos.Views
{
    partial class frmCMS : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.TextBox txtQRCode;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.PictureBox PictureBox3;
        internal System.Windows.Forms.PictureBox PictureBox5;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.PictureBox PictureBox4;
        internal System.Windows.Forms.Label lblSearchHide;
        internal System.Windows.Forms.PictureBox picHideForm;
        internal System.Windows.Forms.Label lblSearchExtend;
        internal System.Windows.Forms.PictureBox picExtendeForm;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Button btnSubmit;
        internal System.Windows.Forms.TextBox txtBox;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtReceiverPhone;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtSenderPhone;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCMS));
            this.txtQRCode = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblSearchHide = new System.Windows.Forms.Label();
            this.lblSearchExtend = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtBox = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtReceiverPhone = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtSenderPhone = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox5 = new System.Windows.Forms.PictureBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.picHideForm = new System.Windows.Forms.PictureBox();
            this.picExtendeForm = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHideForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtendeForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // txtQRCode
            // 
            this.txtQRCode.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtQRCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQRCode.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQRCode.Location = new System.Drawing.Point(157, 54);
            this.txtQRCode.MaxLength = 150;
            this.txtQRCode.Multiline = true;
            this.txtQRCode.Name = "txtQRCode";
            this.txtQRCode.Size = new System.Drawing.Size(525, 156);
            this.txtQRCode.TabIndex = 140;
            this.txtQRCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQRCode_KeyPress);
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.Label7.Font = new System.Drawing.Font("TH SarabunPSK", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.ForeColor = System.Drawing.Color.White;
            this.Label7.Location = new System.Drawing.Point(2, 1);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(688, 50);
            this.Label7.TabIndex = 148;
            this.Label7.Text = "สแกนคิวอาร์โค้ดลงที่นี่";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSearchHide
            // 
            this.lblSearchHide.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchHide.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.lblSearchHide.Location = new System.Drawing.Point(513, 473);
            this.lblSearchHide.Name = "lblSearchHide";
            this.lblSearchHide.Size = new System.Drawing.Size(112, 31);
            this.lblSearchHide.TabIndex = 154;
            this.lblSearchHide.Text = "ซ่อนค้นหา";
            this.lblSearchHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchExtend
            // 
            this.lblSearchExtend.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchExtend.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.lblSearchExtend.Location = new System.Drawing.Point(513, 250);
            this.lblSearchExtend.Name = "lblSearchExtend";
            this.lblSearchExtend.Size = new System.Drawing.Size(112, 31);
            this.lblSearchExtend.TabIndex = 152;
            this.lblSearchExtend.Text = "ค้นหาขั้นสูง";
            this.lblSearchExtend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.Label5.Font = new System.Drawing.Font("TH SarabunPSK", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.ForeColor = System.Drawing.Color.White;
            this.Label5.Location = new System.Drawing.Point(2, 288);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(688, 50);
            this.Label5.TabIndex = 149;
            this.Label5.Text = "กรอกข้อมูลเพื่อค้นหา";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.White;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("TH SarabunPSK", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.btnSubmit.Location = new System.Drawing.Point(296, 445);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(165, 65);
            this.btnSubmit.TabIndex = 144;
            this.btnSubmit.Text = "ค้นหา";
            this.btnSubmit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtBox
            // 
            this.txtBox.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox.Font = new System.Drawing.Font("Calibri", 15.75F);
            this.txtBox.Location = new System.Drawing.Point(146, 415);
            this.txtBox.MaxLength = 150;
            this.txtBox.Name = "txtBox";
            this.txtBox.Size = new System.Drawing.Size(528, 26);
            this.txtBox.TabIndex = 143;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.White;
            this.Label3.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.Label3.Location = new System.Drawing.Point(25, 411);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(101, 34);
            this.Label3.TabIndex = 147;
            this.Label3.Text = "หมายเลขกล่อง :";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceiverPhone
            // 
            this.txtReceiverPhone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtReceiverPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReceiverPhone.Font = new System.Drawing.Font("Calibri", 15.75F);
            this.txtReceiverPhone.Location = new System.Drawing.Point(146, 383);
            this.txtReceiverPhone.MaxLength = 150;
            this.txtReceiverPhone.Name = "txtReceiverPhone";
            this.txtReceiverPhone.Size = new System.Drawing.Size(528, 26);
            this.txtReceiverPhone.TabIndex = 142;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.Color.White;
            this.Label2.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.Label2.Location = new System.Drawing.Point(25, 379);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(101, 34);
            this.Label2.TabIndex = 146;
            this.Label2.Text = "เบอร์ผู้รับ :";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSenderPhone
            // 
            this.txtSenderPhone.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtSenderPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSenderPhone.Font = new System.Drawing.Font("Calibri", 15.75F);
            this.txtSenderPhone.Location = new System.Drawing.Point(146, 350);
            this.txtSenderPhone.MaxLength = 150;
            this.txtSenderPhone.Name = "txtSenderPhone";
            this.txtSenderPhone.Size = new System.Drawing.Size(528, 26);
            this.txtSenderPhone.TabIndex = 141;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            this.Label1.Location = new System.Drawing.Point(25, 346);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(101, 34);
            this.Label1.TabIndex = 145;
            this.Label1.Text = "เบอร์ผู้ส่ง :";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PictureBox3
            // 
            this.PictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox3.Image")));
            this.PictureBox3.Location = new System.Drawing.Point(149, 479);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(139, 31);
            this.PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox3.TabIndex = 158;
            this.PictureBox3.TabStop = false;
            // 
            // PictureBox5
            // 
            this.PictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox5.Image")));
            this.PictureBox5.Location = new System.Drawing.Point(4, 479);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(139, 31);
            this.PictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox5.TabIndex = 157;
            this.PictureBox5.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(149, 254);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(139, 31);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 156;
            this.PictureBox1.TabStop = false;
            // 
            // PictureBox4
            // 
            this.PictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox4.Image")));
            this.PictureBox4.Location = new System.Drawing.Point(4, 254);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(139, 31);
            this.PictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox4.TabIndex = 155;
            this.PictureBox4.TabStop = false;
            // 
            // picHideForm
            // 
            this.picHideForm.Image = ((System.Drawing.Image)(resources.GetObject("picHideForm.Image")));
            this.picHideForm.Location = new System.Drawing.Point(631, 473);
            this.picHideForm.Name = "picHideForm";
            this.picHideForm.Size = new System.Drawing.Size(43, 27);
            this.picHideForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHideForm.TabIndex = 153;
            this.picHideForm.TabStop = false;
            // 
            // picExtendeForm
            // 
            this.picExtendeForm.Image = ((System.Drawing.Image)(resources.GetObject("picExtendeForm.Image")));
            this.picExtendeForm.Location = new System.Drawing.Point(631, 254);
            this.picExtendeForm.Name = "picExtendeForm";
            this.picExtendeForm.Size = new System.Drawing.Size(43, 27);
            this.picExtendeForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picExtendeForm.TabIndex = 151;
            this.picExtendeForm.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(-6, 45);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(161, 181);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox2.TabIndex = 150;
            this.PictureBox2.TabStop = false;
            // 
            // frmCMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 511);
            this.Controls.Add(this.txtQRCode);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox5);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.PictureBox4);
            this.Controls.Add(this.lblSearchHide);
            this.Controls.Add(this.picHideForm);
            this.Controls.Add(this.lblSearchExtend);
            this.Controls.Add(this.picExtendeForm);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtBox);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtReceiverPhone);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtSenderPhone);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCMS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHideForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtendeForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
