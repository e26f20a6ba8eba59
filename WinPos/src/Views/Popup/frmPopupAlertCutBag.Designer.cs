using System.ComponentModel;
using System.Windows.Forms;

namespace WinPos.Views.Popup
{
	public class frmPopupAlertCutBag : global::System.Windows.Forms.Form
	{
		internal ToolTip ToolTip1;

		internal Button btnContinue;

		internal ToolTip toolTip2;

		internal Panel Panel1;

		internal Label lblCaption;

		internal Button btnCancel;

		internal Label lblBatchNo;

		internal Label lblBagRegion;

		internal Label Label4;

		internal Label Label5;

		internal Label lblTotalBox;

		internal Label Label6;

		internal Label lblTotalCon;

		internal Label Label3;

		internal Button btnCloseBag;

		public int TotalCon;

		public int TotalBox;

		public string BagNo;

		public string BatchType;

		public bool IsConfirm;

		private System.ComponentModel.IContainer components;

		public frmPopupAlertCutBag()
		{
			this.TotalCon = 0;
			this.TotalBox = 0;
			this.BagNo = string.Empty;
			this.BatchType = string.Empty;
			this.IsConfirm = false;
			base.Load += new System.EventHandler(this.frmPopupAlert_Load);
			this.InitializeComponent();
		}

		private void frmPopupAlert_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.lblTotalCon.Text = this.TotalCon.ToString();
				this.lblTotalBox.Text = this.TotalBox.ToString();
				this.lblBagRegion.Text = "ถุง Region " + this.BatchType;
				this.lblBatchNo.Text = "Bag no. " + this.BagNo;
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.IsConfirm = false;
				base.Close();
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				base.Close();
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}

		private void btnCloseBag_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.IsConfirm = true;
				base.Close();
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnContinue = new System.Windows.Forms.Button();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.Panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblBatchNo = new System.Windows.Forms.Label();
			this.lblBagRegion = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblTotalBox = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.lblTotalCon = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.btnCloseBag = new System.Windows.Forms.Button();
			this.Panel1.SuspendLayout();
			base.SuspendLayout();
			this.ToolTip1.AutoPopDelay = 500;
			this.ToolTip1.InitialDelay = 100;
			this.ToolTip1.OwnerDraw = true;
			this.ToolTip1.ReshowDelay = 100;
			this.ToolTip1.ShowAlways = true;
			this.btnContinue.BackColor = System.Drawing.Color.FromArgb(237, 109, 0);
			this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnContinue.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Bold);
			this.btnContinue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnContinue.Location = new System.Drawing.Point(97, 327);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(178, 62);
			this.btnContinue.TabIndex = 579;
			this.btnContinue.Text = "สแกนเพิ่ม";
			this.btnContinue.UseVisualStyleBackColor = false;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			this.toolTip2.AutoPopDelay = 500;
			this.toolTip2.InitialDelay = 100;
			this.toolTip2.OwnerDraw = true;
			this.toolTip2.ReshowDelay = 100;
			this.toolTip2.ShowAlways = true;
			this.Panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Panel1.Controls.Add(this.btnCancel);
			this.Panel1.Controls.Add(this.lblCaption);
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(650, 68);
			this.Panel1.TabIndex = 580;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(591, 12);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(45, 47);
			this.btnCancel.TabIndex = 584;
			this.btnCancel.Text = "X";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.lblCaption.Font = new System.Drawing.Font("TH SarabunPSK", 24f);
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(0, 12);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(650, 56);
			this.lblCaption.TabIndex = 577;
			this.lblCaption.Text = "แจ้งเตือนระบบตัดรอบถุง";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblBatchNo.Font = new System.Drawing.Font("TH SarabunPSK", 18f, System.Drawing.FontStyle.Bold);
			this.lblBatchNo.ForeColor = System.Drawing.Color.Black;
			this.lblBatchNo.Location = new System.Drawing.Point(0, 132);
			this.lblBatchNo.Name = "lblBatchNo";
			this.lblBatchNo.Size = new System.Drawing.Size(650, 27);
			this.lblBatchNo.TabIndex = 582;
			this.lblBatchNo.Text = "BagNo. 20230310_BRK3_002146433-POS0000127";
			this.lblBatchNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblBagRegion.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Bold);
			this.lblBagRegion.ForeColor = System.Drawing.Color.Black;
			this.lblBagRegion.Location = new System.Drawing.Point(0, 85);
			this.lblBagRegion.Name = "lblBagRegion";
			this.lblBagRegion.Size = new System.Drawing.Size(650, 41);
			this.lblBagRegion.TabIndex = 581;
			this.lblBagRegion.Text = "ถุง Region A";
			this.lblBagRegion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.Label4.Location = new System.Drawing.Point(355, 192);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(78, 43);
			this.Label4.TabIndex = 588;
			this.Label4.Text = "จำนวน";
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.Label5.Location = new System.Drawing.Point(572, 192);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(64, 43);
			this.Label5.TabIndex = 587;
			this.Label5.Text = "กล่อง";
			this.lblTotalBox.BackColor = System.Drawing.Color.Gainsboro;
			this.lblTotalBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalBox.Font = new System.Drawing.Font("Tahoma", 20f, System.Drawing.FontStyle.Bold);
			this.lblTotalBox.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblTotalBox.Location = new System.Drawing.Point(437, 186);
			this.lblTotalBox.Name = "lblTotalBox";
			this.lblTotalBox.Size = new System.Drawing.Size(131, 55);
			this.lblTotalBox.TabIndex = 586;
			this.lblTotalBox.Text = "0";
			this.lblTotalBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.Label6.Location = new System.Drawing.Point(233, 192);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(57, 43);
			this.Label6.TabIndex = 585;
			this.Label6.Text = "คอน";
			this.lblTotalCon.BackColor = System.Drawing.Color.Gainsboro;
			this.lblTotalCon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalCon.Font = new System.Drawing.Font("Tahoma", 20f, System.Drawing.FontStyle.Bold);
			this.lblTotalCon.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblTotalCon.Location = new System.Drawing.Point(97, 186);
			this.lblTotalCon.Name = "lblTotalCon";
			this.lblTotalCon.Size = new System.Drawing.Size(130, 55);
			this.lblTotalCon.TabIndex = 584;
			this.lblTotalCon.Text = "0";
			this.lblTotalCon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.Label3.Location = new System.Drawing.Point(16, 192);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(78, 43);
			this.Label3.TabIndex = 583;
			this.Label3.Text = "จำนวน";
			this.btnCloseBag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCloseBag.Font = new System.Drawing.Font("TH SarabunPSK", 24f, System.Drawing.FontStyle.Bold);
			this.btnCloseBag.Location = new System.Drawing.Point(390, 327);
			this.btnCloseBag.Name = "btnCloseBag";
			this.btnCloseBag.Size = new System.Drawing.Size(178, 62);
			this.btnCloseBag.TabIndex = 591;
			this.btnCloseBag.Text = "ปิดสแกนรอบถุง";
			this.btnCloseBag.UseVisualStyleBackColor = true;
			this.btnCloseBag.Click += new System.EventHandler(this.btnCloseBag_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(650, 440);
			base.Controls.Add(this.btnCloseBag);
			base.Controls.Add(this.Label4);
			base.Controls.Add(this.Label5);
			base.Controls.Add(this.lblTotalBox);
			base.Controls.Add(this.Label6);
			base.Controls.Add(this.lblTotalCon);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.btnContinue);
			base.Controls.Add(this.Panel1);
			base.Controls.Add(this.lblBatchNo);
			base.Controls.Add(this.lblBagRegion);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmPopupAlertCutBag";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmPopupAlert";
			base.TopMost = true;
			this.Panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
