/*
 * Shows a fixed list of colour names; OK or a double click copies the selected name into
 * chooseColor and closes the dialog with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Picks the goods' colour: OK (or a double click) returns it in chooseColor.
    /// </summary>
    public class frmChooseColor : Form
    {
        /// <summary>
        /// Stays null when the dialog is closed without a choice, so callers should check
        /// DialogResult before reading it.
        /// </summary>
        public string chooseColor;
        private readonly ListBox lstColor = new ListBox { Location = new Point(12, 12), Size = new Size(200, 214) };

        public frmChooseColor()
        {
            lstColor.Items.AddRange(new object[] { "ดำ", "ขาว", "เทา", "แดง", "ชมพู", "ส้ม", "เหลือง", "เขียว", "ฟ้า", "น้ำเงิน", "ม่วง", "น้ำตาล", "ครีม", "ทอง", "เงิน" });
            Button btnOK = new Button { Text = "OK", Location = new Point(137, 232), Size = new Size(75, 25) };
            btnOK.Click += (s, e) => Choose();
            lstColor.DoubleClick += (s, e) => Choose();
            Text = "สี";
            ClientSize = new Size(224, 269);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] { lstColor, btnOK });
        }

        private void Choose()
        {
            // With nothing selected the click is ignored and the dialog stays open, so an OK
            // result never comes with a null colour.
            if (lstColor.SelectedItem == null) return;
            chooseColor = lstColor.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
