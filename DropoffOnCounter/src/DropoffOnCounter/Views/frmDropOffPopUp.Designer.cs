namespace DropoffOnCounter.Views
{
    partial class frmDropOffPopUp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnTitle = new System.Windows.Forms.Panel();
            this.lbPopUpHeader = new System.Windows.Forms.Label();
            this.lbPopUpText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btPopUpConfirm = new System.Windows.Forms.Button();
            this.btContactService = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.pnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTitle
            // 
            this.pnTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnTitle.Controls.Add(this.lbPopUpHeader);
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(385, 65);
            this.pnTitle.TabIndex = 9;
            // 
            // lbPopUpHeader
            // 
            this.lbPopUpHeader.AutoSize = true;
            this.lbPopUpHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPopUpHeader.Font = new System.Drawing.Font("Calibri", 18F);
            this.lbPopUpHeader.ForeColor = System.Drawing.SystemColors.Control; 
            this.lbPopUpHeader.Location = new System.Drawing.Point(130, 18);
            this.lbPopUpHeader.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbPopUpHeader.Name = "lbPopUpHeader";
            this.lbPopUpHeader.Size = new System.Drawing.Size(125, 29);
            this.lbPopUpHeader.TabIndex = 4;
            this.lbPopUpHeader.Text = "กรุณาแจ้งลูกค้า\r\n";                                        
            this.lbPopUpHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPopUpText
            // 
            this.lbPopUpText.AutoSize = true;
            this.lbPopUpText.Font = new System.Drawing.Font("Calibri", 16F);
            this.lbPopUpText.Location = new System.Drawing.Point(42, 110);
            this.lbPopUpText.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbPopUpText.Name = "lbPopUpText";
            this.lbPopUpText.Size = new System.Drawing.Size(308, 81);
            this.lbPopUpText.TabIndex = 10;
            this.lbPopUpText.Text = "เมื่อกดยืนยัน จะไม่สามารถยกเลิกการจัดส่งได้\r\nหากต้องการยกเลิกการจัดส่ง\r\nลูกค้าต้องแจ้งไป" +
    "ยังแพลตฟอร์มผู้บริการ\r\n";                                                                               
            this.lbPopUpText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 16F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(54, 239);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(285, 27);
            this.label2.TabIndex = 11;
            this.label2.Text = "* ห้ามสาขาส่งมอบคืนโดยไม่ได้รับอนุญาต";                      
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btPopUpConfirm
            // 
            this.btPopUpConfirm.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.btPopUpConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(126)))), ((int)(((byte)(0)))));
            this.btPopUpConfirm.Font = new System.Drawing.Font("Calibri", 15F);
            this.btPopUpConfirm.Location = new System.Drawing.Point(47, 293);
            this.btPopUpConfirm.Name = "btPopUpConfirm";
            this.btPopUpConfirm.Size = new System.Drawing.Size(303, 50);
            this.btPopUpConfirm.TabIndex = 12;
            this.btPopUpConfirm.Text = "ยืนยัน";                               
            this.btPopUpConfirm.UseVisualStyleBackColor = false;
            this.btPopUpConfirm.Click += new System.EventHandler(this.btPopUpConfirm_Click);
            // 
            // btContactService
            // 
            this.btContactService.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.btContactService.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btContactService.Font = new System.Drawing.Font("Calibri", 15F);
            this.btContactService.ForeColor = System.Drawing.SystemColors.Control;
            this.btContactService.Location = new System.Drawing.Point(47, 361);
            this.btContactService.Name = "btContactService";
            this.btContactService.Size = new System.Drawing.Size(303, 50);
            this.btContactService.TabIndex = 13;
            this.btContactService.Text = "กดเพื่อดูช่องทางการติดต่อ";              
            this.btContactService.UseVisualStyleBackColor = false;
            this.btContactService.Click += new System.EventHandler(this.btContactService_Click);
            // 
            // btBack
            // 
            this.btBack.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.btBack.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btBack.Font = new System.Drawing.Font("Calibri", 15F);
            this.btBack.ForeColor = System.Drawing.SystemColors.Control;
            this.btBack.Location = new System.Drawing.Point(47, 430);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(303, 50);
            this.btBack.TabIndex = 14;
            this.btBack.Text = "กลับไปก่อนหน้า";
            this.btBack.UseVisualStyleBackColor = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // frmDropOffPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 505);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btContactService);
            this.Controls.Add(this.btPopUpConfirm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPopUpText);
            this.Controls.Add(this.pnTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDropOffPopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDropOffPopUp";
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Label lbPopUpHeader;
        private System.Windows.Forms.Label lbPopUpText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btPopUpConfirm;
        private System.Windows.Forms.Button btContactService;
        private System.Windows.Forms.Button btBack;
    }
}
