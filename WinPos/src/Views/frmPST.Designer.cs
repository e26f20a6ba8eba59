namespace WinPos.Views
{
    partial class frmPST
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPST));
            this.txtPST = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblShopID = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tm_ReadConfig = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtPST
            // 
            this.txtPST.BackColor = System.Drawing.Color.White;
            this.txtPST.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPST.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
            this.txtPST.Location = new System.Drawing.Point(3, 37);
            this.txtPST.Margin = new System.Windows.Forms.Padding(4);
            this.txtPST.Multiline = true;
            this.txtPST.Name = "txtPST";
            this.txtPST.ReadOnly = true;
            this.txtPST.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPST.Size = new System.Drawing.Size(889, 478);
            this.txtPST.TabIndex = 2;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMode.Location = new System.Drawing.Point(475, 710);
            this.lblMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(108, 17);
            this.lblMode.TabIndex = 241;
            this.lblMode.Text = "-";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblShopID
            // 
            this.lblShopID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblShopID.BackColor = System.Drawing.Color.Transparent;
            this.lblShopID.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblShopID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblShopID.Location = new System.Drawing.Point(390, 692);
            this.lblShopID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShopID.Name = "lblShopID";
            this.lblShopID.Size = new System.Drawing.Size(52, 17);
            this.lblShopID.TabIndex = 240;
            this.lblShopID.Text = "-";
            this.lblShopID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblVersion.Location = new System.Drawing.Point(324, 712);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(117, 17);
            this.lblVersion.TabIndex = 239;
            this.lblVersion.Text = "VERSION x.x.x.x";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tm_ReadConfig
            // 
            this.tm_ReadConfig.Interval = 1000;
            this.tm_ReadConfig.Tick += new System.EventHandler(this.tm_ReadConfig_Tick);
            // 
            // frmPST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(893, 738);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.lblShopID);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtPST);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmPST";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POS Loading";
            this.Shown += new System.EventHandler(this.frmPST_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.TextBox txtPST;
        internal System.Windows.Forms.Label lblMode;
        internal System.Windows.Forms.Label lblShopID;
        internal System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Timer tm_ReadConfig;
    }
}
