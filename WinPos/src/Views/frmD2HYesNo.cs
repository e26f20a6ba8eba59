/*
 * Asks a yes/no question whose text the caller puts in lblFirstRow. Enter or btnYes closes the
 * dialog with OK; Escape, btnNo or the close box closes it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// The D2H screens' question: the message in lblFirstRow, OK for yes, Cancel for no (btnNo).
    /// </summary>
    public class frmD2HYesNo : Form
    {
        /// <summary>
        /// The label and both buttons are public so callers can change the message and the button
        /// captions before showing the dialog.
        /// </summary>
        public Label lblFirstRow = new Label { Location = new Point(12, 12), Size = new Size(396, 70), TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Tahoma", 11F) };
        public Button btnYes = new Button { Text = "ตกลง", DialogResult = DialogResult.OK, Location = new Point(110, 92), Size = new Size(95, 32) };
        public Button btnNo = new Button { Text = "ยกเลิก", DialogResult = DialogResult.Cancel, Location = new Point(215, 92), Size = new Size(95, 32) };

        public frmD2HYesNo()
        {
            ClientSize = new Size(420, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Text = "D2H";
            AcceptButton = btnYes;
            CancelButton = btnNo;
            Controls.AddRange(new Control[] { lblFirstRow, btnYes, btnNo });
        }
    }
}
