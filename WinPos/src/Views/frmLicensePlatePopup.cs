/*
 * Shows a popup of package sizes built from the rate-surcharge entries, with one size label and
 * one weight caption per entry, laid out in rows of five. On load it builds the grid, highlights a
 * locked size from Models.Master, fills texts, applies the _packageList filter and disables sizes
 * blocked for the postal code in _postalCodeCheckBlockSize. Callers set the public static fields
 * before showing the form. A size counts as chosen when its label carries
 * LicensePlateConst.ClickColor. Add reads that label, writes the choice into frmLicensePlate's
 * static fields and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Models;
using WinPos.Models.Feature;
using Image = System.Drawing.Image;
using System.Linq;
using WinPos.Extensions;
using WinPos.Const;
using WinPos.Log;
using Color = System.Drawing.Color;

namespace WinPos.Views
{
    public class frmLicensePlatePopup : Form
    {
        /// <summary>
        /// Postal code matched against the master block-size rows; it must be set before the form
        /// loads.
        /// </summary>
        public static string _postalCodeCheckBlockSize = string.Empty;
        /// <summary>
        /// When true, the per-size blocking in Load is skipped.
        /// </summary>
        public static bool _isSD = false;
        /// <summary>
        /// With _rowDataBox, checked by Add: when the branch blocks shipment lots, a box without
        /// COD is refused once one or more rows exist.
        /// </summary>
        public static double _codAmount = 0;
        public static int _rowDataBox = 0;
        /// <summary>
        /// Empty means every package type is shown; otherwise only entries whose packageType is
        /// listed get their texts filled.
        /// </summary>
        public static List<string> _packageList = new List<string>();
        /// <summary>
        /// Entries to display, in the order that decides their grid slots; the constructor replaces
        /// the list with the caller's.
        /// </summary>
        private readonly List<MasterRateSurcharge> RateSurchargeOther = new List<MasterRateSurcharge>();
        private System.ComponentModel.IContainer components = null;

        public frmLicensePlatePopup(List<MasterRateSurcharge> masterRateSurcharges)
        {
            InitializeComponent();
            this.RateSurchargeOther = masterRateSurcharges;
        }

        /// <summary>
        /// ShowDynamic must run before any Controls.Find for lblSize/lblKg, because those labels
        /// are only created there; on first load ClearPackageDetail finds no size labels yet.
        /// </summary>
        private void frmLicensePlatePopup_Load(object sender, EventArgs e)
        {
            try
            {
                // The packaging toggle is visible only if the SalePackages feature is active and
                // frmLicensePlate allows packaging.
                chPackaging.Visible = FeatureSettingExtensions.FeatureCommonActive(FeatureNames.SalePackages) && frmLicensePlate.AllowPackaging;

                ClearPackageDetail();
                ShowDynamic(RateSurchargeOther);
                string _sizeId = string.Empty;
                // A locked size is highlighted only if some entry has that sizeId, since otherwise
                // no label with that name exists.
                if (Models.Master.isLockSize)
                {
                    _sizeId = Models.Master.sizeId;
                    if (_sizeId != string.Empty)
                    {
                        int _lisCount = RateSurchargeOther.Where(x => x.sizeId == _sizeId).Count();
                        if (_lisCount > 0)
                        {
                            var label = this.Controls.Find("lblSize" + _sizeId, true).FirstOrDefault() as Label;
                            label.BackColor = LicensePlateConst.ClickColor;
                            label.ForeColor = Color.White;
                        }
                    }
                }

                // Set when any active block row matches the postal code; it gates the per-entry
                // check below.
                bool _checkBlockSize = false;
                if (Models.Master.oMasterData.masterBlockSize != null && Models.Master.oMasterData.masterBlockSize.Count > 0)
                {
                    if (Models.Master.oMasterData.masterBlockSize
                        .Where(x => x.postalCode.Equals(_postalCodeCheckBlockSize) && x.isActive).Any())
                    {
                        _checkBlockSize = true;
                    }
                }

                foreach (var item in RateSurchargeOther)
                {
                    bool showPackage = true;

                    // For example, with _packageList holding only "A", an entry of type "B" keeps
                    // the "-" placeholders from ShowDynamic and gets no Tag.
                    if (_packageList.Count > 0)
                    {
                        showPackage = _packageList.Where(x => x.Equals(item.packageType)).Any();
                    }

                    var label = this.Controls.Find("lblSize" + item.sizeId, true).FirstOrDefault() as Label;
                    var labelKg = this.Controls.Find("lblKg" + item.sizeId, true).FirstOrDefault() as Label;

                    if (showPackage)
                    {
                        label.Enabled = true;
                        labelKg.Enabled = true;

                        label.Text = item.sizeDesc;
                        label.Tag = item.sizeId;

                        // Sizes in SizeDimMax show weight only; others add the dimension limit,
                        // e.g. weightMax 5 and dimMax 60 give "5 Kg ≤60CM".
                        if (LicensePlateConst.SizeDimMax.Contains(item.sizeId))
                        {
                            labelKg.Text = item.weightMax.ToString() + " Kg";
                        }
                        else
                        {
                            labelKg.Text = item.weightMax.ToString() + " Kg ≤" + item.dimMax.ToString() + "CM";
                        }

                        // Add reads the weight back from this Tag.
                        labelKg.Tag = item.weightMax;
                    }

                    // The first active row matching postal code and package type decides:
                    // serviceAdjust 0 disables both labels, any other value leaves them enabled.
                    if (_checkBlockSize && !_isSD && Models.Master.oMasterData.masterBlockSize.Where(x => x.postalCode.Equals(_postalCodeCheckBlockSize) && x.packageId.Equals(item.packageType) && x.isActive).Any())
                    {
                        var block = Models.Master.oMasterData.masterBlockSize.Where(x => x.postalCode.Equals(_postalCodeCheckBlockSize) && x.packageId.Equals(item.packageType) && x.isActive).FirstOrDefault();
                        
                        if (block.serviceAdjust == 0)
                        {
                            label.Enabled = false;
                            labelKg.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a message and the form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates one size label and one weight label per entry. Entry i gets x = 7 + 99 × (i mod
        /// 5) and y = 4 + 75 × (i div 5), with the weight label 44 px lower; the sixth entry (i =
        /// 5) lands at (7, 79) and its weight label at (7, 123).
        /// </summary>
        private void ShowDynamic(List<MasterRateSurcharge> RateSurcharge)
        {
            // Packaging starts unchecked unless the size is locked; setting Checked raises
            // CheckedChanged, which writes the value back to Master.
            if (!Models.Master.isLockSize)
            {
                Models.Master.isPackaging = false;
            }
            chPackaging.Checked = Models.Master.isPackaging;
            
            int rowCount = 0;

            int _sizeLeft = 7; //slot1Left ,slot6Left
            int _sizeKgLeft = 7;
            int _sizeDescTop = 4; //slot1Size
            int _sizeKgTop = 48;
            foreach (MasterRateSurcharge item in RateSurcharge)
            {
                if (rowCount == 5)
                {
                    rowCount = 0;

                    /*reset left*/
                    _sizeLeft = 7;
                    _sizeKgLeft = 7;

                    _sizeDescTop += 75; //4 >= 79 >= 154 
                    _sizeKgTop += 75; //48 >= 123 >= 198
                }

                var Size = new Label();
                this.pnlLicensePlatePopUp.Controls.Add(Size);
                {
                    Size.BackColor = SystemColors.ButtonFace;
                    Size.BorderStyle = BorderStyle.FixedSingle;
                    Size.Enabled = true;
                    Size.Font = new Font("Calibri", 11.25f);
                    Size.Location = new Point(_sizeLeft, _sizeDescTop);
                    Size.Name = "lblSize" + item.sizeId;
                    Size.Size = LicensePlateConst.LicensePlatePopUpDim.SizeDesc.Size;
                    Size.Text = "-";
                    Size.TextAlign = ContentAlignment.MiddleCenter;
                    // Each label's handler captures its own item, so it reports its own sizeId to
                    // SizeClick together with the checkbox and panel.
                    Size.Click += (s, e) => Size.SizeClick(chPackaging, pnlLicensePlatePopUp, item.sizeId, true);
                }

                _sizeLeft += 99;

                var heightWidth = new Label();
                this.pnlLicensePlatePopUp.Controls.Add(heightWidth);
                {
                    heightWidth.BackColor = Color.White;
                    heightWidth.BorderStyle = BorderStyle.FixedSingle;
                    // Weight captions are display-only and white, so the ClickColor scan in Add
                    // never picks one.
                    heightWidth.Enabled = false;
                    heightWidth.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0.0f));
                    heightWidth.ForeColor = Color.Black;
                    heightWidth.Location = new Point(_sizeKgLeft, _sizeKgTop);
                    heightWidth.Name = "lblKg" + item.sizeId;
                    heightWidth.Size = LicensePlateConst.LicensePlatePopUpDim.KgDesc.Size;
                    heightWidth.Text = "-";
                    heightWidth.TextAlign = ContentAlignment.MiddleCenter;
                }

                _sizeKgLeft += 99;

                rowCount += 1;
            }
        }

        /// <summary>
        /// Resets every size label to default colours, so none counts as selected by the ClickColor
        /// test in Add.
        /// </summary>
        public void ClearPackageDetail()
        {
            foreach (var c in this.pnlLicensePlatePopUp.Controls)
            {
                if (c is Label)
                {
                    if (((Label)c).Name.Contains("lblSize"))
                    {
                        ((Label)c).BackColor = System.Drawing.Color.FromKnownColor(KnownColor.ButtonFace);
                        ((Label)c).ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        private void chPackaging_CheckedChanged(object sender, EventArgs e)
        {
            // Master is updated first, then the button-style checkbox is recoloured to show its
            // state.
            Models.Master.isPackaging = chPackaging.Checked;
            if (chPackaging.Checked)
            {
                chPackaging.Checked = Models.Master.isPackaging;
                chPackaging.ForeColor = Color.White;
                chPackaging.BackColor = LicensePlateConst.ClickColor;
            }
            else
            {
                chPackaging.ForeColor = LicensePlateConst.ClickColor;
                chPackaging.BackColor = Color.White;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A shipment lot may contain only COD boxes: with one or more rows already
                // present, a box with a COD amount of zero or less is refused.
                if (Models.Master.oMasterData.branchConfig.isBlockShipmentLot && _codAmount <= 0 && _rowDataBox >= 1)
                {
                    MessageBox.Show("คอนล็อตจะสามารถส่งได้เฉพาะพัสดุที่มียอด COD เท่านั้น", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string v_Size = string.Empty;
                string v_SizeDesc = string.Empty;
                double v_Weight = 0;

                // Scans the panel's labels for the highlighted one; if several carry ClickColor,
                // the last one in control order wins.
                foreach (var c in this.pnlLicensePlatePopUp.Controls)
                {
                    if (c is Label)
                    {
                        if (((Label)c).BackColor == LicensePlateConst.ClickColor)
                        {
                            v_Size = ((Label)c).Text;
                            // The label text (the size description) goes to v_Size and its Tag
                            // (the sizeId) to v_SizeDesc; both are passed on as they are.
                            v_SizeDesc = ((Label)c).Tag.ToString();
                            var label = this.Controls.Find("lblKg" + ((Label)c).Tag?.ToString(), true).FirstOrDefault() as Label;
                            v_Weight = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(label.Tag));
                        }
                    }
                }

                // Master.sizeId survives only when the size is locked, because FormClosed clears
                // it otherwise.
                Models.Master.sizeId = v_SizeDesc;
                if (!Models.Master.isLockSize)
                {
                    Models.Master.isPackaging = false;
                }

                // The local shares the type's name, so these assignments resolve to
                // frmLicensePlate's static fields; the new instance itself is never shown.
                var frmLicensePlate = new frmLicensePlate();
                frmLicensePlate.sizeId = v_Size;
                frmLicensePlate.sizeDesc = v_SizeDesc;
                frmLicensePlate.weight = v_Weight;
                frmLicensePlate._isPackage = chPackaging.Checked;

                // OK tells the caller of ShowDialog that a selection was made.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This also runs after Add, so an unlocked size never stays in Master.sizeId past this
        /// form.
        /// </summary>
        private void frmLicensePlatePopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmLicensePlate frmLP = new frmLicensePlate();
            if (!Models.Master.isLockSize)
            {
                Models.Master.sizeId = string.Empty;
            }
        }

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
        /// Designer layout; pnlLicensePlatePopUp (675 × 278 at 15, 97) is empty here and receives
        /// the labels that ShowDynamic creates.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicensePlatePopup));
            lblWeight = new System.Windows.Forms.Label();
            chPackaging = new System.Windows.Forms.CheckBox();
            btnAdd = new System.Windows.Forms.Button();
            lbConsignment = new System.Windows.Forms.Label();
            pnlLicensePlatePopUp = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // lblWeight
            // 
            lblWeight.AutoSize = true;
            lblWeight.Font = new System.Drawing.Font("Calibri", 14.25F);
            lblWeight.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lblWeight.Location = new System.Drawing.Point(19, 55);
            lblWeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblWeight.Name = "lblWeight";
            lblWeight.Size = new System.Drawing.Size(153, 29);
            lblWeight.TabIndex = 296;
            lblWeight.Text = "Weight : 0.000";
            // 
            // chPackaging
            // 
            chPackaging.Appearance = System.Windows.Forms.Appearance.Button;
            chPackaging.BackColor = System.Drawing.Color.White;
            chPackaging.Cursor = System.Windows.Forms.Cursors.Hand;
            chPackaging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chPackaging.Font = new System.Drawing.Font("Calibri", 14.25F);
            chPackaging.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            chPackaging.Location = new System.Drawing.Point(405, 48);
            chPackaging.Margin = new System.Windows.Forms.Padding(1);
            chPackaging.Name = "chPackaging";
            chPackaging.Size = new System.Drawing.Size(152, 42);
            chPackaging.TabIndex = 294;
            chPackaging.Text = "Packaging";
            chPackaging.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chPackaging.UseVisualStyleBackColor = false;
            chPackaging.CheckedChanged += chPackaging_CheckedChanged;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.White;
            btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdd.Font = new System.Drawing.Font("Calibri", 15F);
            btnAdd.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            btnAdd.Location = new System.Drawing.Point(563, 11);
            btnAdd.Margin = new System.Windows.Forms.Padding(4);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(124, 79);
            btnAdd.TabIndex = 293;
            btnAdd.Text = "➕ Add";
            btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;
            // 
            // lbConsignment
            // 
            lbConsignment.AutoSize = true;
            lbConsignment.Font = new System.Drawing.Font("Calibri", 14.25F);
            lbConsignment.ForeColor = System.Drawing.Color.FromArgb(76, 73, 72);
            lbConsignment.Location = new System.Drawing.Point(19, 11);
            lbConsignment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbConsignment.Name = "lbConsignment";
            lbConsignment.Size = new System.Drawing.Size(228, 29);
            lbConsignment.TabIndex = 295;
            lbConsignment.Text = "Con : KERD000000001";
            // 
            // pnlLicensePlatePopUp
            // 
            pnlLicensePlatePopUp.Location = new System.Drawing.Point(15, 97);
            pnlLicensePlatePopUp.Margin = new System.Windows.Forms.Padding(4);
            pnlLicensePlatePopUp.Name = "pnlLicensePlatePopUp";
            pnlLicensePlatePopUp.Size = new System.Drawing.Size(675, 278);
            pnlLicensePlatePopUp.TabIndex = 292;
            // 
            // frmLicensePlatePopup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(707, 388);
            Controls.Add(lblWeight);
            Controls.Add(chPackaging);
            Controls.Add(btnAdd);
            Controls.Add(lbConsignment);
            Controls.Add(pnlLicensePlatePopUp);
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            Margin = new System.Windows.Forms.Padding(4);
            Name = "frmLicensePlatePopup";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "LicensePlate Package";
            TopMost = true;
            FormClosed += frmLicensePlatePopup_FormClosed;
            Load += frmLicensePlatePopup_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label lblWeight;
        internal System.Windows.Forms.CheckBox chPackaging;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.Label lbConsignment;
        internal System.Windows.Forms.Panel pnlLicensePlatePopUp;

        #endregion Windows Form Designer generated code
    }
}
