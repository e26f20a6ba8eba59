/*
 * Toggles a package-size label inside a panel of size labels and records the chosen size in
 * Master.sizeId, which is shared with the rest of the app.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Const;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class LicensePlateExtensions
    {
        public static Label SizeClick(this Label label, CheckBox checkBox, Panel panel, string SizeID, bool allowedPackaging = true)
        {
            // A label still in the ButtonFace colour counts as unselected. Selecting it paints it
            // orange, stores SizeID, and resets the other labels whose names contain "lblSize", so
            // one size stays highlighted. The check box is ticked when the size is in
            // LicensePlateConst.SizeSealBag and packaging is allowed, and unticked otherwise.
            if (label.BackColor == Color.FromKnownColor(KnownColor.ButtonFace))
            {
                Master.sizeId = SizeID;
                label.BackColor = Color.FromArgb(237, 109, 0);
                label.ForeColor = Color.White;
                checkBox.Checked = LicensePlateConst.SizeSealBag.Contains(SizeID) && allowedPackaging;
                foreach (var item in panel.Controls)
                {
                    if (item is Label)
                    {
                        if (((Label)item).Name.Contains("lblSize"))
                        {
                            if (((Label)item).Name == label.Name)
                            {
                                continue;
                            }
                            else
                            {
                                ((Label)item).BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                                ((Label)item).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            else
            {
                // Clicking the selected label again clears Master.sizeId and restores its colours;
                // the check box is unticked for seal-bag sizes and left as it was for other sizes.
                Master.sizeId = string.Empty;
                label.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                label.ForeColor = Color.Black;
                if (LicensePlateConst.SizeSealBag.Contains(SizeID))
                {
                    checkBox.Checked = false;
                }
            }

            // The same label is returned so calls can be chained.
            return label;
        }
    }
}
