using System.ComponentModel;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmD2H_PVS : frmD2H
    {
        /// <summary>
        /// frmD2H's layout with what this screen has instead or besides: the W x L x H boxes and the standard-box and
        /// used-size lists in place of the size labels' panel, the manage grid's weight column, the postal code on a click.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            Column31 = new DataGridViewTextBoxColumn();
            pnlPackages = new Panel();
            cbbDimensionHistory = new ComboBox();
            cbbPackage = new ComboBox();
            label46 = new Label();
            label45 = new Label();
            label41 = new Label();
            label40 = new Label();
            label39 = new Label();
            label38 = new Label();
            txtHeight = new TextBox();
            txtLength = new TextBox();
            label36 = new Label();
            txtWidth = new TextBox();
            label42 = new Label();
            label43 = new Label();
            label44 = new Label();
            pnlPackages.SuspendLayout();
            SuspendLayout();
            dgvManageD2HDetail.Columns.Insert(5, Column31);
            // 
            // Column31
            // 
            Column31.DataPropertyName = "ChargeableWeight";
            Column31.HeaderText = "น้ำหนัก";
            Column31.Name = "Column31";
            Column31.ReadOnly = true;
            tbShipmet.Controls.Add(pnlPackages);
            tbShipmet.Controls.SetChildIndex(pnlPackages, tbShipmet.Controls.GetChildIndex(pnlPackage));
            tbShipmet.Controls.Remove(pnlPackage);
            lblRecipientPostalCode.DoubleClick -= lblRecipientPostalCode_DoubleClick;
            lblRecipientPostalCode.Click += lblRecipientPostalCode_DoubleClick;
            // 
            // pnlPackages
            // 
            pnlPackages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pnlPackages.AutoScroll = true;
            pnlPackages.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlPackages.Controls.Add(cbbDimensionHistory);
            pnlPackages.Controls.Add(cbbPackage);
            pnlPackages.Controls.Add(label46);
            pnlPackages.Controls.Add(label45);
            pnlPackages.Controls.Add(label41);
            pnlPackages.Controls.Add(label40);
            pnlPackages.Controls.Add(label39);
            pnlPackages.Controls.Add(label38);
            pnlPackages.Controls.Add(txtHeight);
            pnlPackages.Controls.Add(txtLength);
            pnlPackages.Controls.Add(label36);
            pnlPackages.Controls.Add(txtWidth);
            pnlPackages.Controls.Add(label42);
            pnlPackages.Controls.Add(label43);
            pnlPackages.Controls.Add(label44);
            pnlPackages.Location = new System.Drawing.Point(5, 94);
            pnlPackages.Name = "pnlPackages";
            pnlPackages.Size = new System.Drawing.Size(319, 561);
            pnlPackages.TabIndex = 331;
            // 
            // cbbDimensionHistory
            // 
            cbbDimensionHistory.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbDimensionHistory.FlatStyle = FlatStyle.Flat;
            cbbDimensionHistory.FormattingEnabled = true;
            cbbDimensionHistory.Location = new System.Drawing.Point(8, 102);
            cbbDimensionHistory.Name = "cbbDimensionHistory";
            cbbDimensionHistory.Size = new System.Drawing.Size(305, 31);
            cbbDimensionHistory.TabIndex = 376;
            cbbDimensionHistory.SelectedIndexChanged += cbbDimensionHistory_SelectedIndexChanged;
            // 
            // cbbPackage
            // 
            cbbPackage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbPackage.FlatStyle = FlatStyle.Flat;
            cbbPackage.FormattingEnabled = true;
            cbbPackage.Location = new System.Drawing.Point(8, 55);
            cbbPackage.Name = "cbbPackage";
            cbbPackage.Size = new System.Drawing.Size(305, 31);
            cbbPackage.TabIndex = 375;
            cbbPackage.SelectedIndexChanged += cbbPackage_SelectedIndexChanged;
            // 
            // label46
            // 
            label46.BackColor = System.Drawing.Color.White;
            label46.BorderStyle = BorderStyle.FixedSingle;
            label46.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label46.ForeColor = System.Drawing.Color.Black;
            label46.Location = new System.Drawing.Point(6, 100);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(309, 35);
            label46.TabIndex = 374;
            label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            label45.BackColor = System.Drawing.Color.White;
            label45.BorderStyle = BorderStyle.FixedSingle;
            label45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label45.ForeColor = System.Drawing.Color.Black;
            label45.Location = new System.Drawing.Point(6, 53);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(309, 35);
            label45.TabIndex = 373;
            label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            label41.Location = new System.Drawing.Point(207, 16);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(18, 23);
            label41.TabIndex = 357;
            label41.Text = "X";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            label40.Location = new System.Drawing.Point(97, 16);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(18, 23);
            label40.TabIndex = 356;
            label40.Text = "X";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.BackColor = System.Drawing.Color.White;
            label39.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            label39.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            label39.Location = new System.Drawing.Point(287, 15);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(26, 23);
            label39.TabIndex = 355;
            label39.Text = "cm";
            label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.BackColor = System.Drawing.Color.White;
            label38.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            label38.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            label38.Location = new System.Drawing.Point(175, 15);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(26, 23);
            label38.TabIndex = 352;
            label38.Text = "cm";
            label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeight
            // 
            txtHeight.BackColor = System.Drawing.Color.White;
            txtHeight.BorderStyle = BorderStyle.None;
            txtHeight.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtHeight.ForeColor = System.Drawing.Color.Silver;
            txtHeight.Location = new System.Drawing.Point(234, 14);
            txtHeight.Name = "txtHeight";
            txtHeight.Size = new System.Drawing.Size(52, 24);
            txtHeight.TabIndex = 354;
            txtHeight.Text = "สูง";
            txtHeight.Enter += txtHeight_Enter;
            txtHeight.KeyPress += txtHeight_KeyPress;
            txtHeight.Leave += txtHeight_Leave;
            // 
            // txtLength
            // 
            txtLength.BackColor = System.Drawing.Color.White;
            txtLength.BorderStyle = BorderStyle.None;
            txtLength.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtLength.ForeColor = System.Drawing.Color.Silver;
            txtLength.Location = new System.Drawing.Point(122, 14);
            txtLength.Name = "txtLength";
            txtLength.Size = new System.Drawing.Size(52, 24);
            txtLength.TabIndex = 353;
            txtLength.Text = "ยาว";
            txtLength.Enter += txtLength_Enter;
            txtLength.KeyPress += txtLength_KeyPress;
            txtLength.Leave += txtLength_Leave;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.Color.White;
            label36.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            label36.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            label36.Location = new System.Drawing.Point(66, 15);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(26, 23);
            label36.TabIndex = 351;
            label36.Text = "cm";
            label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWidth
            // 
            txtWidth.BackColor = System.Drawing.Color.White;
            txtWidth.BorderStyle = BorderStyle.None;
            txtWidth.Font = new System.Drawing.Font("BrowalliaUPC", 14F);
            txtWidth.ForeColor = System.Drawing.Color.Silver;
            txtWidth.Location = new System.Drawing.Point(13, 14);
            txtWidth.Name = "txtWidth";
            txtWidth.Size = new System.Drawing.Size(52, 24);
            txtWidth.TabIndex = 330;
            txtWidth.Text = "กว้าง";
            txtWidth.Enter += txtWidth_Enter;
            txtWidth.KeyPress += txtWidth_KeyPress;
            txtWidth.Leave += txtWidth_Leave;
            // 
            // label42
            // 
            label42.BackColor = System.Drawing.Color.White;
            label42.BorderStyle = BorderStyle.FixedSingle;
            label42.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label42.ForeColor = System.Drawing.Color.Black;
            label42.Location = new System.Drawing.Point(6, 8);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(87, 35);
            label42.TabIndex = 370;
            label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            label43.BackColor = System.Drawing.Color.White;
            label43.BorderStyle = BorderStyle.FixedSingle;
            label43.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(115, 8);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(87, 35);
            label43.TabIndex = 371;
            label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.Color.White;
            label44.BorderStyle = BorderStyle.FixedSingle;
            label44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(227, 8);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(87, 35);
            label44.TabIndex = 372;
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // scaled as the base's panel it stands for was
            pnlPackages.Scale(new System.Drawing.SizeF(pnlPackage.Width / (float)pnlPackages.Width, pnlPackage.Height / (float)pnlPackages.Height));
            // 
            // frmD2H_PVS
            // 
            Name = "frmD2H_PVS";
            pnlPackages.ResumeLayout(false);
            pnlPackages.PerformLayout();
            ResumeLayout(false);
        }

        private DataGridViewTextBoxColumn Column31;
        private ComboBox cbbDimensionHistory;
        private ComboBox cbbPackage;
        private Label label38;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Panel pnlPackages;
        private TextBox txtHeight;
        private TextBox txtLength;
        private TextBox txtWidth;
    }
}
