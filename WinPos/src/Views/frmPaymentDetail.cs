/*
 * A small confirm dialog that shows its Tag as its label text and, on OK, appends one
 * DetailPayment carrying _saleType to the shared static list frmPayment.detailPayments.
 */
using System.Drawing;
using System.Windows.Forms;
using WinPos.Models.VAS;

namespace WinPos.Views
{
    /// <summary>
    /// Confirms one VAS (Tag = vasId); OK adds it to frmPayment.detailPayments with its sale type.
    /// </summary>
    public class frmPaymentDetail : Form
    {
        public string _saleType = null;

        public frmPaymentDetail()
        {
            var lblVas = new Label { AutoSize = true, Location = new Point(12, 12) };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(92, 48), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(212, 48), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            // Tag is read on Load, not in the constructor, so the caller can set it after
            // construction but before ShowDialog; a non-string Tag shows as empty.
            Load += (s, e) => lblVas.Text = Tag as string;
            btnOK.Click += (s, e) =>
            {
                // Only the type is filled in, and it stays null unless the caller set _saleType;
                // each OK appends a new entry, even for the same VAS.
                frmPayment.detailPayments.Add(new DetailPayment { type = _saleType });
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lblVas, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(324, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "รายการขาย";
        }
    }
}
