using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmCoupon : Form
    {
        internal TextBox txtCode;
        internal Panel Panel1;
        internal Button btnCancel;
        internal Button btnCheck;
        internal Label Label1;

        private IContainer components = null;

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
            this.txtCode = new TextBox();
            this.Panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnCheck = new Button();
            this.Label1 = new Label();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // txtCode
            //
            this.txtCode.Font = new Font("Calibri", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(3, 41);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(319, 33);
            this.txtCode.TabIndex = 1;
            this.txtCode.Text = "123456789086544";
            this.txtCode.TextAlign = HorizontalAlignment.Center;
            //
            // Panel1
            //
            this.Panel1.BackColor = Color.White;
            this.Panel1.BorderStyle = BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.btnCancel);
            this.Panel1.Controls.Add(this.btnCheck);
            this.Panel1.Controls.Add(this.txtCode);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new Point(4, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(327, 120);
            this.Panel1.TabIndex = 2;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(237, 109, 0);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Calibri", 15F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.FromArgb(237, 109, 0);
            this.btnCancel.Location = new Point(186, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(136, 37);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnCheck
            //
            this.btnCheck.BackColor = Color.White;
            this.btnCheck.Cursor = Cursors.Hand;
            this.btnCheck.FlatAppearance.BorderColor = Color.FromArgb(237, 109, 0);
            this.btnCheck.FlatStyle = FlatStyle.Flat;
            this.btnCheck.Font = new Font("Calibri", 15F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.ForeColor = Color.FromArgb(237, 109, 0);
            this.btnCheck.Location = new Point(3, 78);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(177, 37);
            this.btnCheck.TabIndex = 3;
            this.btnCheck.Text = "ตรวจสอบ";
            this.btnCheck.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            //
            // Label1
            //
            this.Label1.BorderStyle = BorderStyle.FixedSingle;
            this.Label1.Font = new Font("Calibri", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = Color.FromArgb(237, 109, 0);
            this.Label1.Location = new Point(-1, -1);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(327, 39);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "ระบุหมายเลขคูปอง หรือรหัสส่วนลด";
            this.Label1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // frmCoupon
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 127);
            this.Controls.Add(this.Panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmCoupon";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmCoupon";
            this.Load += new System.EventHandler(this.frmCoupon_Load);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
