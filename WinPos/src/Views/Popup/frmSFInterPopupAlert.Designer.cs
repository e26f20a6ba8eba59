using System.ComponentModel;
using System.Windows.Forms;

namespace WinPos.Views.Popup
{
	public class frmSFInterPopupAlert : global::System.Windows.Forms.Form
	{
		internal ToolTip ToolTip1;

		internal ToolTip toolTip2;

		internal Button btnCancel;

		internal Label lblMessage1;

		internal Label lblInfo1;

		private PictureBox btnInfo1;

		internal Label lblMessage2;

		internal Label lblMessage3;

		private PictureBox btnInfo2;

		private Panel pnlPopupAlert;

		private System.ComponentModel.IContainer components;

		public frmSFInterPopupAlert()
		{
			base.Load += new System.EventHandler(this.frmSFInterPopupAlert_Load);
			this.InitializeComponent();
		}

		private void frmSFInterPopupAlert_Load(object sender, System.EventArgs e)
		{
			this.btnInfo1.Visible = true;
			this.lblInfo1.Visible = true;
			this.lblMessage1.Visible = true;
			this.btnInfo2.Visible = false;
			this.lblMessage2.Visible = false;
			this.lblMessage3.Visible = false;
			base.Size = new System.Drawing.Size(578, 156);
			this.pnlPopupAlert.Size = new System.Drawing.Size(576, 147);
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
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

		private void btnInfo1_Click(object sender, System.EventArgs e)
		{
			this.btnInfo1.Visible = false;
			this.lblInfo1.Visible = false;
			this.lblMessage1.Visible = false;
			this.btnInfo2.Visible = true;
			this.lblMessage2.Visible = true;
			this.lblMessage3.Visible = true;
			base.Size = new System.Drawing.Size(578, 305);
			this.pnlPopupAlert.Size = new System.Drawing.Size(576, 303);
		}

		private void btnInfo2_Click(object sender, System.EventArgs e)
		{
			this.btnInfo1.Visible = true;
			this.lblInfo1.Visible = true;
			this.lblMessage1.Visible = true;
			this.btnInfo2.Visible = false;
			this.lblMessage2.Visible = false;
			this.lblMessage3.Visible = false;
			base.Size = new System.Drawing.Size(578, 156);
			this.pnlPopupAlert.Size = new System.Drawing.Size(576, 147);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinPos.Views.Popup.frmSFInterPopupAlert));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.btnInfo1 = new System.Windows.Forms.PictureBox();
			this.lblMessage2 = new System.Windows.Forms.Label();
			this.lblMessage3 = new System.Windows.Forms.Label();
			this.btnInfo2 = new System.Windows.Forms.PictureBox();
			this.pnlPopupAlert = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.btnInfo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnInfo2)).BeginInit();
			base.SuspendLayout();
			this.ToolTip1.AutoPopDelay = 500;
			this.ToolTip1.InitialDelay = 100;
			this.ToolTip1.OwnerDraw = true;
			this.ToolTip1.ReshowDelay = 100;
			this.ToolTip1.ShowAlways = true;
			this.toolTip2.AutoPopDelay = 500;
			this.toolTip2.InitialDelay = 100;
			this.toolTip2.OwnerDraw = true;
			this.toolTip2.ReshowDelay = 100;
			this.toolTip2.ShowAlways = true;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("TH SarabunPSK", 18f, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(427, 251);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(139, 44);
			this.btnCancel.TabIndex = 584;
			this.btnCancel.Text = "ตกลง";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.lblMessage1.Font = new System.Drawing.Font("TH SarabunPSK", 18f, System.Drawing.FontStyle.Bold);
			this.lblMessage1.ForeColor = System.Drawing.Color.Black;
			this.lblMessage1.Location = new System.Drawing.Point(2, 31);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(550, 27);
			this.lblMessage1.TabIndex = 581;
			this.lblMessage1.Text = "ไม่สามารถจัดส่งได้ เนื่องจากหมายเลขพัสดุทำการเลือกประเภทไม่ถูกต้อง";
			this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblInfo1.Font = new System.Drawing.Font("TH SarabunPSK", 14f, System.Drawing.FontStyle.Bold);
			this.lblInfo1.ForeColor = System.Drawing.Color.Black;
			this.lblInfo1.Location = new System.Drawing.Point(49, 111);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(270, 27);
			this.lblInfo1.TabIndex = 585;
			this.lblInfo1.Text = "กดคลิก เพื่ออ่านรายละเอียด";
			this.lblInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnInfo1.Image = (System.Drawing.Image)resources.GetObject("btnInfo1.Image");
			this.btnInfo1.Location = new System.Drawing.Point(25, 112);
			this.btnInfo1.Name = "btnInfo1";
			this.btnInfo1.Size = new System.Drawing.Size(24, 25);
			this.btnInfo1.TabIndex = 586;
			this.btnInfo1.TabStop = false;
			this.btnInfo1.Click += new System.EventHandler(this.btnInfo1_Click);
			this.lblMessage2.Font = new System.Drawing.Font("TH SarabunPSK", 14.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.lblMessage2.ForeColor = System.Drawing.Color.Black;
			this.lblMessage2.Location = new System.Drawing.Point(21, 19);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(507, 27);
			this.lblMessage2.TabIndex = 585;
			this.lblMessage2.Text = "ลูกค้าเลือกรูปแบบการชำระเงินไม่ถูกต้อง";
			this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMessage2.Visible = false;
			this.lblMessage3.Font = new System.Drawing.Font("TH SarabunPSK", 14.25f, System.Drawing.FontStyle.Bold);
			this.lblMessage3.ForeColor = System.Drawing.Color.Black;
			this.lblMessage3.Location = new System.Drawing.Point(21, 46);
			this.lblMessage3.Name = "lblMessage3";
			this.lblMessage3.Size = new System.Drawing.Size(531, 202);
			this.lblMessage3.TabIndex = 587;
			this.lblMessage3.Text = resources.GetString("lblMessage3.Text");
			this.lblMessage3.Visible = false;
			this.btnInfo2.Image = (System.Drawing.Image)resources.GetObject("btnInfo2.Image");
			this.btnInfo2.Location = new System.Drawing.Point(25, 269);
			this.btnInfo2.Name = "btnInfo2";
			this.btnInfo2.Size = new System.Drawing.Size(24, 25);
			this.btnInfo2.TabIndex = 586;
			this.btnInfo2.TabStop = false;
			this.btnInfo2.Visible = false;
			this.btnInfo2.Click += new System.EventHandler(this.btnInfo2_Click);
			this.pnlPopupAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPopupAlert.Location = new System.Drawing.Point(1, 1);
			this.pnlPopupAlert.Name = "pnlPopupAlert";
			this.pnlPopupAlert.Size = new System.Drawing.Size(576, 303);
			this.pnlPopupAlert.TabIndex = 588;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(578, 305);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.lblInfo1);
			base.Controls.Add(this.btnInfo2);
			base.Controls.Add(this.btnInfo1);
			base.Controls.Add(this.lblMessage1);
			base.Controls.Add(this.lblMessage3);
			base.Controls.Add(this.lblMessage2);
			base.Controls.Add(this.pnlPopupAlert);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "frmSFInterPopupAlert";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmSFInterPopupAlert";
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.btnInfo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnInfo2)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
