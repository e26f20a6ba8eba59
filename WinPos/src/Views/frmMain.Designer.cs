namespace WinPos.Views
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuQR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDropoff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEODExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEasyShip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuD2H = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuD2HPVS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMDE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaymentList = new System.Windows.Forms.ToolStripMenuItem();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQR,
            this.mnuDropoff,
            this.mnuEODExport,
            this.mnuEasyShip,
            this.mnuD2H,
            this.mnuD2HPVS,
            this.mnuMDE,
            this.mnuPaymentList});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(800, 24);
            this.menuMain.TabIndex = 0;
            // 
            // mnuQR
            // 
            this.mnuQR.Name = "mnuQR";
            this.mnuQR.Size = new System.Drawing.Size(40, 20);
            this.mnuQR.Text = "QR";
            this.mnuQR.Click += new System.EventHandler(this.mnuQR_Click);
            // 
            // mnuPaymentList
            // 
            this.mnuPaymentList.Name = "mnuPaymentList";
            this.mnuPaymentList.Size = new System.Drawing.Size(40, 20);
            this.mnuPaymentList.Text = "VAS";
            this.mnuPaymentList.Click += new System.EventHandler(this.mnuPaymentList_Click);
            // 
            // mnuDropoff
            // 
            this.mnuDropoff.Name = "mnuDropoff";
            this.mnuDropoff.Size = new System.Drawing.Size(100, 20);
            this.mnuDropoff.Text = "Grab Drop off";
            this.mnuDropoff.Click += new System.EventHandler(this.mnuDropoff_Click);
            // 
            // mnuEODExport
            // 
            this.mnuEODExport.Name = "mnuEODExport";
            this.mnuEODExport.Size = new System.Drawing.Size(80, 20);
            this.mnuEODExport.Text = "Export MDE";
            this.mnuEODExport.Click += new System.EventHandler(this.mnuEODExport_Click);
            // 
            // mnuEasyShip
            // 
            this.mnuEasyShip.Name = "mnuEasyShip";
            this.mnuEasyShip.Size = new System.Drawing.Size(65, 20);
            this.mnuEasyShip.Text = "EasyShip";
            this.mnuEasyShip.Click += new System.EventHandler(this.mnuEasyShip_Click);
            // 
            // mnuD2H
            // 
            this.mnuD2H.Name = "mnuD2H";
            this.mnuD2H.Size = new System.Drawing.Size(45, 20);
            this.mnuD2H.Text = "D2H";
            this.mnuD2H.Click += new System.EventHandler(this.mnuD2H_Click);
            // 
            // mnuD2HPVS
            // 
            this.mnuD2HPVS.Name = "mnuD2HPVS";
            this.mnuD2HPVS.Size = new System.Drawing.Size(65, 20);
            this.mnuD2HPVS.Text = "D2H PVS";
            this.mnuD2HPVS.Click += new System.EventHandler(this.mnuD2HPVS_Click);
            // 
            // mnuMDE
            // 
            this.mnuMDE.Name = "mnuMDE";
            this.mnuMDE.Size = new System.Drawing.Size(45, 20);
            this.mnuMDE.Text = "MDE";
            this.mnuMDE.Click += new System.EventHandler(this.mnuMDE_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(12, 36);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(200, 80);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinPos";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuQR;
        private System.Windows.Forms.ToolStripMenuItem mnuPaymentList;
        private System.Windows.Forms.ToolStripMenuItem mnuDropoff;
        private System.Windows.Forms.ToolStripMenuItem mnuEODExport;
        private System.Windows.Forms.ToolStripMenuItem mnuEasyShip;
        private System.Windows.Forms.ToolStripMenuItem mnuD2H;
        private System.Windows.Forms.ToolStripMenuItem mnuD2HPVS;
        private System.Windows.Forms.ToolStripMenuItem mnuMDE;
        internal System.Windows.Forms.PictureBox PictureBox1;
    }
}
