/*
 * Manages the width, length and height boxes of the PVS screen. The constructor binds the
 * standard-box list and the sender's used sizes, then puts grey hint text in the three boxes.
 * Picking an entry in either list parses its display text into the boxes, and a standard-box pick
 * also sets D2HDto.SelectedPackage. Enter, Leave and KeyPress handlers keep the hints in place and
 * limit typing to digits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Models;
using WinPos.Services.Base;

namespace WinPos.Views
{
    /// <summary>
    /// The PVS screen's own parts: the W x L x H boxes with their hints, the standard-box and
    /// used-sizes lists that fill them, and the package type they give.
    /// </summary>
    public partial class frmD2H_PVS
    {
        /// <summary>
        /// Keyed by each box's Name, so renaming a box without updating its key makes these lookups
        /// throw KeyNotFoundException. The hint is real Text, so code that reads the boxes must
        /// treat hint text as empty.
        /// </summary>
        private static readonly Dictionary<string, string> Watermarks = new Dictionary<string, string> { { "txtWidth", "กว้าง" }, { "txtLength", "ยาว" }, { "txtHeight", "สูง" } };

        public frmD2H_PVS()
        {
            RetrievePackageMaster();
            BindChoices(cbbPackage, PackageService.GetStandardBoxSize());
            // Starts with a null sender; calling BindDimensionHistories again with a mobile number
            // rebinds the list.
            BindDimensionHistories(null);
            SetWatermark();
        }

        private static void BindChoices(ComboBox combo, Dictionary<string, string> choices)
        {
            // Binding a dictionary makes each item a KeyValuePair<string,string>. SetDimension
            // relies on this when it pattern-matches SelectedItem.
            combo.DataSource = new BindingSource(choices, null);
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        /// <summary>
        /// The sizes this sender used before, for the scanned parcel.
        /// </summary>
        private void BindDimensionHistories(string senderMobile)
        {
            BindChoices(cbbDimensionHistory, PackageService.GetDimensionHistories(senderMobile));
        }

        private void SetWatermark()
        {
            foreach (var box in new[] { txtWidth, txtLength, txtHeight })
            {
                box.Text = Watermarks[box.Name];
                box.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// The chosen standard box's package type, else PKGCUSTOM (the sizes typed in).
        /// </summary>
        private string GetCurrentPackageType()
        {
            var sizeId = cbbPackage.SelectedValue?.ToString();
            return string.IsNullOrEmpty(sizeId) || sizeId == "0" ? "PKGCUSTOM" : sizeId.GetPackageType();
        }

        /// <summary>
        /// Fills W, L and H from a choice shown as "W x L x H ..." (the placeholder "0" leaves them).
        /// </summary>
        private void SetDimension(ComboBox combo)
        {
            if (!(combo.SelectedItem is KeyValuePair<string, string> choice) || choice.Key == "0") return;
            // Example: "30 x 20 x 10 cm | Box" keeps the part before '|', drops "cm", splits on
            // 'x' and trims, giving 30, 20 and 10.
            var sizes = choice.Value.Split('|')[0].Replace("cm", string.Empty).Split('x').Select(x => x.Trim()).ToArray();
            // Text with fewer than three parts leaves the boxes unchanged.
            if (sizes.Length < 3) return;
            txtWidth.Text = sizes[0];
            txtLength.Text = sizes[1];
            txtHeight.Text = sizes[2];
            foreach (var box in new[] { txtWidth, txtLength, txtHeight }) box.ForeColor = Color.Black;
        }

        private void cbbPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Falls back to an empty MasterRateSurcharge when no rate matches the selected key or
            // the rate list is null, so SelectedPackage is never left null here.
            D2HDto.SelectedPackage = Master.oMasterData.RateSurcharge?.FirstOrDefault(x => x.sizeId == cbbPackage.SelectedValue?.ToString()) ?? new MasterRateSurcharge();
            SetDimension(cbbPackage);
        }

        private void cbbDimensionHistory_SelectedIndexChanged(object sender, EventArgs e) => SetDimension(cbbDimensionHistory);

        private void Dimension_Enter(object sender, EventArgs e)
        {
            var box = (TextBox)sender;
            // Only hint text is cleared, so a value already typed is kept when the box is entered
            // again.
            if (box.Text != Watermarks[box.Name]) return;
            box.Text = string.Empty;
            box.ForeColor = Color.Black;
        }

        private void Dimension_Leave(object sender, EventArgs e)
        {
            var box = (TextBox)sender;
            // Blank or whitespace-only text is replaced by the hint when the box loses focus.
            if (!string.IsNullOrWhiteSpace(box.Text)) return;
            box.Text = Watermarks[box.Name];
            box.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Rejects every key except digits and control keys such as Backspace, so a decimal point
        /// cannot be typed.
        /// </summary>
        private void Dimension_KeyPress(object sender, KeyPressEventArgs e) => e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);

        /// <summary>
        /// Each box's events go to the shared handlers, which tell the boxes apart by sender.
        /// </summary>
        private void txtWidth_Enter(object sender, EventArgs e) => Dimension_Enter(sender, e);
        private void txtWidth_Leave(object sender, EventArgs e) => Dimension_Leave(sender, e);
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e) => Dimension_KeyPress(sender, e);
        private void txtLength_Enter(object sender, EventArgs e) => Dimension_Enter(sender, e);
        private void txtLength_Leave(object sender, EventArgs e) => Dimension_Leave(sender, e);
        private void txtLength_KeyPress(object sender, KeyPressEventArgs e) => Dimension_KeyPress(sender, e);
        private void txtHeight_Enter(object sender, EventArgs e) => Dimension_Enter(sender, e);
        private void txtHeight_Leave(object sender, EventArgs e) => Dimension_Leave(sender, e);
        private void txtHeight_KeyPress(object sender, KeyPressEventArgs e) => Dimension_KeyPress(sender, e);
    }
}
